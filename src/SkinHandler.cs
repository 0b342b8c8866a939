/*
 * Keeps one persistent skin catalogue. Awake loads every sprite under Resources "Skins/<texture
 * name>", swaps the default skin to index 0, and reads the unlocked skin and addon names from
 * PlayerPrefs JSON. Indices into the skins array are the ids SkinListView gives its cells, so
 * GetSkin(int), GetSkinIndex and the cell list stay aligned. Selection state lives only in
 * PlayerPrefs through the Selected properties. A cell pick arrives through
 * SkinListView.OnSkinSelected, which logs an analytics event, saves the name and marks it opened.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SkinHandler : MonoBehaviour
{
	public static SkinHandler instance = null;

	public SkinListView listView;

	public List<string> OpenedAddonOnes;
	public List<string> OpenedAddonTwos; 
	public List<string> OpenedSkins;
	
	public Texture2D texture;
	
	private Sprite[] skins;

	public string SelectedSkin
	{
		get
		{
			// Falls back to "body_default" when nothing is saved; after OpenAddonOne it reads back
			// as empty.
			return PlayerPrefs.GetString("SelectedSkin", "body_default");
		}
		private set
		{
			PlayerPrefs.SetString("SelectedSkin", value);
		}
	}

	public string SelectedAddonOne
	{
		get
		{
			return PlayerPrefs.GetString("SelectedAddonOne", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString("SelectedAddonOne", value);
		}
	}

	public string SelectedAddonTwo
	{
		get
		{
			return PlayerPrefs.GetString("SelectedAddonTwo", string.Empty);
		}
		private set
		{
			PlayerPrefs.SetString("SelectedAddonTwo", value);
		}
	}

    private void OnEnable()
    {
        SkinListView.OnSkinSelected += SkinItemView_OnSkinSelected;
    }

    private void OnDisable()
    {
        SkinListView.OnSkinSelected -= SkinItemView_OnSkinSelected;
    }

    /// <summary>
    /// Runs after SkinListView has already unhighlighted the previously saved skin's cell.
    /// </summary>
    private void SkinItemView_OnSkinSelected(int id, string skinName)
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("SelectedSkin-" + skinName);
        SelectedSkin = skinName;
        OpenSkin(skinName);
    }

	private void Awake()
	{
        // The first instance becomes the singleton; a later one destroys its own object.
        if (instance == null)
        {
            instance = this;

        }
        else
        {
            Destroy(gameObject);
        }

		DontDestroyOnLoad(gameObject);
		// A missing key falls back to JSON for an empty list, so these lists start empty rather
		// than null.
		OpenedSkins = JsonHelper.GetList<string>(PlayerPrefs.GetString("OpenedSkins", "{ \"list\": []}"));
		OpenedAddonOnes = JsonHelper.GetList<string>(PlayerPrefs.GetString("OpenedAddonOnes", "{ \"list\": []}"));
		OpenedAddonTwos = JsonHelper.GetList<string>(PlayerPrefs.GetString("OpenedAddonTwos", "{ \"list\": []}"));
		//Load Skins from the texture's folder
		skins = Resources.LoadAll<Sprite>("Skins/" + texture.name);
		
		//Set the default skin first index 
		for (int i = 0; i < skins.Length; i++)
		{
			// Only the first sprite whose name contains "default" is swapped into slot 0; if none
			// matches, the loaded order is kept.
			if (skins[i].name.Contains("default"))
			{
				Sprite tempSprite = skins[0];
				skins[0] = skins[i];
				skins[i] = tempSprite;
				break;
			}
		}
	}

	public Sprite[] Skins { get { return skins; } }

	//get random skin from our list.
	public Sprite GetRandomSkin(int percentage)
	{
		// Maps percentage onto bands: 51–60 (ten values) give the US flag, the bands narrow to two
		// values each across 80–89, and anything below 51 or from 90 up gives the default; for
		// example 75 returns the Turkey flag.
		if (percentage >= 51 && percentage <= 60)
		{
			return GetSkin("body_flag_unitedstates");
		}
		if (percentage >= 61 && percentage <= 69)
		{
			return GetSkin("body_flag_france");
		}
		if (percentage >= 70 && percentage <= 73)
		{
			return GetSkin("body_flag_mexico");
		}
		if (percentage >= 74 && percentage <= 76)
		{
			return GetSkin("body_flag_turkey");
		}
		if (percentage >= 77 && percentage <= 79)
		{
			return GetSkin("body_flag_spain");
		}
		if (percentage >= 80 && percentage <= 81)
		{
			return GetSkin("body_flag_unitedkingdom");
		}
		if (percentage >= 82 && percentage <= 83)
		{
			return GetSkin("body_flag_czech");
		}
		if (percentage >= 84 && percentage <= 85)
		{
			return GetSkin("body_flag_brazil");
		}
		if (percentage >= 86 && percentage <= 87)
		{
			return GetSkin("body_flag_germany");
		}
		if (percentage >= 88 && percentage <= 89)
		{
			return GetSkin("body_flag_russia");
		}
		if (percentage >= 90)
		{
			return GetSkin("body_default");
		}

		return GetSkin("body_default");
	}
	//return spesific skin with the index
	public Sprite GetSkin(int index)
	{
		return skins[index];
	}

	//return skin with it's name
	public Sprite GetSkin(string name)
	{
		foreach (Sprite sprite in skins)
		{
			if (sprite.name == name)
				return sprite;
		}
		// Linear search by name; null when nothing matches.
		return null;
	}

	//get our Selected Skin
	public Sprite GetPlayerSkin()
	{
		return GetSkin(SelectedSkin);
	}

	//return our Selected Skin's index
	public int GetPlayerSkinIndex()
	{
		return GetSkinIndex(SelectedSkin);
	}

	//find our Selected Skin's index
	public int GetSkinIndex(string skinName)
	{
		for (int i = 0; i < skins.Length; i++)
		{
			if (skins[i].name.Equals(skinName))
			{
				return i;
			}
		}
		// -1 means no match, including the empty SelectedSkin left by OpenAddonOne; callers check
		// it before indexing the cell list.
		return -1;
	}

	//If Skin is opened you can select this skin
	public void OpenSkin(string skinName)
	{
		// Duplicates are ignored; each new unlock rewrites the whole list to PlayerPrefs as JSON.
		if (!OpenedSkins.Contains(skinName))
		{
			OpenedSkins.Add(skinName);
			PlayerPrefs.SetString("OpenedSkins", JsonHelper.ToJson(OpenedSkins));
		}
	}

	public void OpenAddonOne(string addon1Name)
	{

        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("OpenedAddonOne-" + addon1Name);
        // The old cell must be unhighlighted before SelectedSkin is cleared, since its index is
        // only found from the stored name.
        int skinIndex = GetPlayerSkinIndex();
        if (skinIndex != -1)
        {
            listView.skinItemViewList[skinIndex].Deselect();
        }
		SelectedSkin = string.Empty;
		SelectedAddonOne = addon1Name;


		if (!OpenedAddonOnes.Contains(addon1Name))
		{
			OpenedAddonOnes.Add(addon1Name);
			PlayerPrefs.SetString("OpenedAddonOnes", JsonHelper.ToJson(OpenedAddonOnes));
		}
	}

	public void OpenAddonTwo(string addon2Name)
	{
		// Only records the unlock; unlike OpenAddonOne it changes no selection.
		if (!OpenedAddonTwos.Contains(addon2Name))
		{
            OpenedAddonTwos.Add(addon2Name);
			PlayerPrefs.SetString("OpenedAddonTwos", JsonHelper.ToJson(OpenedAddonTwos));
		}
	}
}
