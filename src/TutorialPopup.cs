/*
 * Plays the tutorial animation with localized messages when its popup type opens, and records in
 * PopupController that the tutorial was shown. The close button stops the animation, closes all
 * popups, then raises the static OnTutorialPopupClosed event so other code can continue.
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class TutorialPopup : Popup 
{
    public delegate void TutorialPopupEvent();
    /// <summary>
    /// Static, so subscribers need no reference to the popup; with no subscribers it is null and is
    /// skipped.
    /// </summary>
    public static TutorialPopupEvent OnTutorialPopupClosed;
        
    public Animation tutorialAnimation;
    public Button closeButton;

    public Text message_one, message_two;

    void Start()
    {
        closeButton.onClick.AddListener(Handle_CloseTutorial);

        message_one.text = LanguageHandler.language.tutorial.message_one;
        message_two.text = LanguageHandler.language.tutorial.message_two;
    }

    public override void Handle_OnPopupOpened(PopupType popupType) 
    {
        base.Handle_OnPopupOpened(popupType);

        if (popupType == type)
        {
            GameAnalytics.NewDesignEvent("TutorialPopupShowed");

            // Set when the popup opens, not when it is closed.
            PopupController.instance.TutorialShowed = true;
            tutorialAnimation.Play();
        }
    }
    
    private void Handle_CloseTutorial()
    {
        tutorialAnimation.Stop();
        // Popups close before subscribers are told, so they see no popup open.
        PopupController.instance.CloseAll();

        if (OnTutorialPopupClosed != null)
        {
            OnTutorialPopupClosed();
        }
    }
}
