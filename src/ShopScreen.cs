/*
 * Runs the skin colour shop: before the player has shared, a share panel is shown; afterwards a
 * colour picker is shown. Next and previous buttons cycle through Values.instance.Colors with
 * wraparound and repaint three preview images, and select saves the index. The share methods and
 * OpenPlatformPage all end in a 3-second real-time wait that saves the shared flag and swaps the
 * panels. Entering the Shop screen starts the picker at the saved colour.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GameAnalyticsSDK;

public class ShopScreen : MonoBehaviour 
{
    public Button next, previous, select;
    public Text selectText;
    public GameObject shareForSkinsPanel, colorsPanel;
    public Image circle, line, square;

    private int currentColorIndex = 0;

    private bool IsSharedForSkins
    {
        get
        {
            // Saved as 1 or 0; a missing key reads as not shared.
            return (PlayerPrefs.GetInt("IsSharedForSkins", 0) == 1);
        }
        set
        {
            PlayerPrefs.SetInt("IsSharedForSkins", value ? 1 : 0);
        }
    }

    void Start()
    {
        next.onClick.AddListener(() =>
        {
            currentColorIndex++;
            // Wraps past the end: with 5 colours, index 4 goes to 5 and then back to 0.
            if (currentColorIndex == Values.instance.Colors.Count) currentColorIndex = 0;
            SetColor(currentColorIndex);
        });

        previous.onClick.AddListener(() =>
        {
            currentColorIndex--;
            // Wraps past the start: with 5 colours, index 0 goes to -1 and then to 4.
            if (currentColorIndex < 0) currentColorIndex = Values.instance.Colors.Count - 1;
            SetColor(currentColorIndex);
        });

        select.onClick.AddListener(() =>
        {
            Values.instance.SelectedColorIndex = currentColorIndex;
            selectText.text = "selected";
        });
    }

    void OnEnable()
    {
        UIScreenController.OnScreenChanged += Handle_OnScreenChange;
    }

    void OnDisable()
    {
        UIScreenController.OnScreenChanged -= Handle_OnScreenChange;
    }

    void Handle_OnScreenChange(UIScreenType current, UIScreenType previous)
    {
        if (current == UIScreenType.Shop)
        {
            // Exactly one of the two panels is active, depending on the saved flag.
            shareForSkinsPanel.SetActive(!IsSharedForSkins);
            colorsPanel.SetActive(IsSharedForSkins);

            currentColorIndex = Values.instance.SelectedColorIndex;
            SetColor(currentColorIndex);
        }
    }

    private void SetColor(int colorIndex)
    {
        circle.color = Values.instance.Colors[colorIndex];
        line.color = Values.instance.Colors[colorIndex];
        square.color = Values.instance.Colors[colorIndex];

        // Compares currentColorIndex, not the argument; every caller shown passes
        // currentColorIndex, so they match.
        if (currentColorIndex == Values.instance.SelectedColorIndex)
        {
            selectText.text = "selected";
        }
        else
        {
            selectText.text = "select";
        }
    }

    public void ShareOnTwitter()
    {
        GameAnalytics.NewDesignEvent("ShareForColors-Twitter");

        MNP.ShowPreloader(LanguageHandler.language.shareLoading.title, LanguageHandler.language.shareLoading.message);

        // Only text and the store link are shared here; no image is passed.
        UM_ShareUtility.TwitterShare(LanguageHandler.language.share.game + " " + UIScreenController.instance.storePageURL);

		MNP.HidePreloader();
        OpenColors();
    }

    public void ShareOnFacebook()
    {
        GameAnalytics.NewDesignEvent("ShareForColors-Facebook");

        MNP.ShowPreloader(LanguageHandler.language.shareLoading.title, LanguageHandler.language.shareLoading.message);

        UM_ShareUtility.FacebookShare(LanguageHandler.language.share.game + " " + UIScreenController.instance.storePageURL, UIScreenController.instance.storePageURL);

        MNP.HidePreloader();
        OpenColors();
    }

    public void OpenPlatformPage(int platform)
	{
		// Values 1, 2 and 3 each open the colours; any other value does nothing.
		if (platform == 1)
		{
			OpenColors();
		}
		else if (platform == 2)
		{
			OpenColors();
		}
		else if (platform == 3)
		{
			OpenColors();
		}
	}

    private void OpenColors()
    {
        StartCoroutine(OpenColorsRoutine());
    }

    private IEnumerator OpenColorsRoutine()
    {
        // Real-time wait, so it is not slowed by Time.timeScale.
        yield return new WaitForSecondsRealtime(3);

        // Saving before the swap means later visits to the Shop open straight to the colour
        // picker.
        IsSharedForSkins = true;

        shareForSkinsPanel.SetActive(!IsSharedForSkins);
        colorsPanel.SetActive(IsSharedForSkins);
    }
}
