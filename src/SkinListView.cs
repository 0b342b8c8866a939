/*
 * Builds the skin picker grid and relays cell clicks. Each cell's id is its position in
 * SkinHandler.Skins. A selection first unhighlights the currently saved skin's cell, then raises
 * OnSkinSelected so SkinHandler stores the new one.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class SkinListView : MonoBehaviour
{
	public SkinItemView itemView;
	public List<SkinItemView> skinItemViewList;
	public GridLayoutGroup grid;
    public delegate void SelectSkinEvent(int id, string skinName);
	public static event SelectSkinEvent OnSkinSelected;

	private RectTransform rectTransorm;
	private CanvasScaler canvasScaler;
    private void OnEnable()
    {
        SkinItemView.OnSkinSelected += SkinItemView_OnSkinSelected;
    }

    private void OnDisable()
    {
        SkinItemView.OnSkinSelected -= SkinItemView_OnSkinSelected;
    }

    private void SkinItemView_OnSkinSelected(int id, string skinName)
    {
        SelectSkin(id, skinName);
    }

    void Start()
	{
		rectTransorm = (RectTransform)transform;
		canvasScaler = transform.root.GetComponent<CanvasScaler>();
        skinItemViewList = new List<SkinItemView>();

		//Instantiate our textures into gridlayout 
		foreach (Sprite sprite in SkinHandler.instance.Skins)
		{
			SkinItemView skinView = Instantiate(itemView);
			skinView.transform.SetParent(transform, false);
			// Cells are added in Skins order, so id equals the sprite's index.
			skinView.Initialize(skinList: this, id: skinItemViewList.Count);
			skinItemViewList.Add(skinView);
		}
		//make default as first child to show on join
		skinItemViewList[0].transform.SetAsFirstSibling();

		//Select player's skin
		if (SkinHandler.instance.GetPlayerSkinIndex() != -1)
		{
			// Goes through the whole event chain, so the saved skin is reported and saved again
			// when the list opens.
			skinItemViewList[SkinHandler.instance.GetPlayerSkinIndex()].SelectSkin();
		}
	}

	//Change select image, fire Action
	public void SelectSkin(int id, string skinName)
	{
		if (SkinHandler.instance.GetPlayerSkinIndex() != -1)
		{
			// Must precede the event: SkinHandler's handler overwrites the saved name, after which
			// the old cell could not be found.
			skinItemViewList[SkinHandler.instance.GetPlayerSkinIndex()].Deselect();
		}

		if (OnSkinSelected != null)
		{
			OnSkinSelected.Invoke(id, skinName);
		}
	}
	//make selected skin at the middle of the gridlayout
	public void MakeSelectedCenter()
	{
		if (SkinHandler.instance.GetPlayerSkinIndex() != -1)
		{
			RectTransform current = (RectTransform)skinItemViewList[SkinHandler.instance.GetPlayerSkinIndex()].transform;
			// Shifts the grid so the selected cell sits mid-screen in reference units: a cell at x
			// 600 with a 1080 reference width and 200-wide cells gives -600 + 540 - 100 = -160.
			rectTransorm.anchoredPosition = new Vector2(-current.anchoredPosition.x + canvasScaler.referenceResolution.x / 2 - grid.cellSize.x / 2, 0);
		}
	}
}
