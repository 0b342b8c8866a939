/*
 * Shows the captured screenshot in a popup and shares it with localized text and the store page
 * link through Facebook, Twitter or Instagram. Opening the popup loads the latest texture from
 * CaptureScreenshot into the preview. Each share method works only when a texture is loaded: it
 * logs an analytics event, wraps the share call between ShowPreloader and HidePreloader, then
 * closes every popup after 2 real seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class ShareScreenshotPopup : Popup 
{
    public Image screenshot;
    public Text title, message;

    private Texture2D screenshotTexture;

    void Start()
    {
        title.text = LanguageHandler.language.shareScreenshot.title;
        message.text = LanguageHandler.language.shareScreenshot.message;

        // The preview takes half of the canvas size in each direction, e.g. 1080 by 1920 gives 540
        // by 960.
        screenshot.rectTransform.sizeDelta = screenshot.canvas.GetComponent<RectTransform>().sizeDelta / 2;
    }

    void HandleOnShareIntentCallback(bool status, string package)
    {
        // The handler removes itself from the static event before hiding the preloader.
        AndroidSocialGate.OnShareIntentCallback -= HandleOnShareIntentCallback;
        MNP.HidePreloader();
    }

    /// <summary>
    /// Does nothing when no screenshot was loaded on open.
    /// </summary>
    public void ShareOnFacebook()
    {
        if (screenshotTexture != null)
        {
            GameAnalytics.NewDesignEvent("ShareScreenshot-Facebook");

            MNP.ShowPreloader(LanguageHandler.language.shareLoading.title, LanguageHandler.language.shareLoading.message);
            UM_ShareUtility.FacebookShare(LanguageHandler.language.shareScreenshot.share + " " + UIScreenController.instance.storePageURL, screenshotTexture);
            MNP.HidePreloader();
            ClosePopup();
        }
    }

    public void ShareOnTwitter()
    {
        if (screenshotTexture != null)
        {
            GameAnalytics.NewDesignEvent("ShareScreenshot-Twitter");

            MNP.ShowPreloader(LanguageHandler.language.shareLoading.title, LanguageHandler.language.shareLoading.message);
            UM_ShareUtility.TwitterShare(LanguageHandler.language.shareScreenshot.share + " " + UIScreenController.instance.storePageURL, screenshotTexture);
            MNP.HidePreloader();
            ClosePopup();
        }
    }

    public void ShareOnInstagram()
    {
        if (screenshotTexture != null)
        {
            GameAnalytics.NewDesignEvent("ShareScreenshot-Instagram");

            MNP.ShowPreloader(LanguageHandler.language.shareLoading.title, LanguageHandler.language.shareLoading.message);
            UM_ShareUtility.InstagramShare(LanguageHandler.language.shareScreenshot.share + " " + UIScreenController.instance.storePageURL, screenshotTexture);
            MNP.HidePreloader();
            ClosePopup();
        }
    }

    public override void Handle_OnPopupOpened(PopupType popupType) 
    {
        base.Handle_OnPopupOpened(popupType);

        // The base handler runs for every popup; only this popup's own type loads the screenshot.
        if (popupType == type)
        {
            GameAnalytics.NewDesignEvent("ShareScreenshotPopupShowed");

            screenshotTexture = CaptureScreenshot.instance.screenshotWithLogoTexture;

            if (screenshotTexture != null)
            {
                // The sprite covers the whole texture, with its pivot at the bottom-left corner.
                screenshot.sprite = Sprite.Create(screenshotTexture, new Rect(0f, 0f, screenshotTexture.width, screenshotTexture.height), Vector2.zero);
            }
        }
    }

    private void ClosePopup() 
    {
        StartCoroutine(ClosePopupCoroutine());
    }

    private IEnumerator ClosePopupCoroutine()
    {
        // Waits in real time, so the close still happens when Time.timeScale is zero.
        yield return new WaitForSecondsRealtime(2);

        PopupController.instance.CloseAll();
    }
}
