using UnityEngine;

/// <summary>
/// Base of the popups: shows itself when PopupController opens its type and hides otherwise.
/// </summary>
public class Popup : MonoBehaviour
{
    public PopupType type;
    public AnimatorInfo animatorInfo;

    protected virtual void OnEnable()
    {
        PopupController.OnPopupOpened += Handle_OnPopupOpened;
    }

    protected virtual void OnDisable()
    {
        PopupController.OnPopupOpened -= Handle_OnPopupOpened;
    }

    public virtual void Handle_OnPopupOpened(PopupType popupType)
    {
        if (popupType == type)
        {
            animatorInfo.Show();
        }
        else
        {
            animatorInfo.Hide();
        }
    }
}
