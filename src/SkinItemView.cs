/*
 * One cell of the skin picker: Initialize binds it to the sprite at index id and wires its button,
 * and SelectSkin raises the static OnSkinSelected that SkinListView relays before showing this
 * cell's selected marker.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class SkinItemView : MonoBehaviour
{
    public Image skinImage;
    public Button selectButton;
    public GameObject selected;
    public delegate void SelectSkinEvent(int id, string skinName);
    public static event SelectSkinEvent OnSkinSelected;

    private RectTransform rectTransform;
    private SkinListView skinList;
    private int id;

    public void Initialize(int id, SkinListView skinList)
    {
        this.skinList = skinList;
        //when initialize make skinLists reference itself, makes easy to this class
        this.id = id;
        skinImage.sprite = SkinHandler.instance.GetSkin(id);
        selectButton.onClick.AddListener(SelectSkin);
        rectTransform = (RectTransform)transform;
        rectTransform.pivot = new Vector2(0, 0.5f);
    }

    public void SelectSkin()
    {
        if (OnSkinSelected != null)
        {
            // Fired before the marker is shown, so when the listener unhighlights the previous
            // cell, even if that is this same cell, the marker still ends up visible.
            OnSkinSelected.Invoke(id, SkinHandler.instance.GetSkin(id).name);
        }
        selected.SetActive(true);
    }

    public void Deselect()
    {
        selected.SetActive(false);
    }
}
