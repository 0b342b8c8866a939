/*
 * Shows a native rate-the-app dialog using text from the loaded language and keeps the outcome in
 * PlayerPrefs. The status, a session count and a remind date are stored under fixed keys, so they
 * persist between sessions. ShowPopup builds the dialog. OnRatePopUpClose maps the dialog result
 * to a stored status, logs an analytics event and, when the result is RATED, opens the store page.
 */
using System;
using UnityEngine;

public class RatePopup : MonoBehaviour
{
    #region Types

    public enum RatePopupStatus
    {
        None,
        Showed,
        Remind,
        Ignore
    }

    #endregion Types

    #region Fields

    public static RatePopup instance = null;

    #endregion Fields

    #region Methods

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            if (instance != this)
            {
                Destroy(this.gameObject);
            }
        }
    }

    public int RateSessionCount
    {
        set
        {
            PlayerPrefs.SetInt("RateSessionCount", value);
        }
        get
        {
            return PlayerPrefs.GetInt("RateSessionCount", 0);
        }
    }

    public RatePopupStatus RateStatus
    {
        private set
        {
            PlayerPrefs.SetString("RateStatus", value.ToString());
        }
        get
        {
            // Stored as the enum member's name and parsed back on each read. Enum.Parse throws if
            // the stored string is not a member name. When the key is absent the value is None.
            return (RatePopupStatus)Enum.Parse(typeof(RatePopupStatus), PlayerPrefs.GetString("RateStatus", RatePopupStatus.None.ToString()));
        }
    }

    public string RemindDate
    {
        set
        {
            PlayerPrefs.SetString("RemindDate", value);
        }
        get
        {
            // When nothing is stored, returns today's date in month/day/year form without saving
            // it.
            return PlayerPrefs.GetString("RemindDate", DateTime.Now.ToString("M/d/yyyy"));
        }
    }

    public void ShowPopup()
    {
        ShowRatePopup();
    }

    void ShowRatePopup()
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("RateMyApp_PopupRate");
        // Needs LanguageHandler.InitializeLanguage to have found a language. Otherwise language is
        // null and this line throws.
        MobileNativeRateUs rate = new MobileNativeRateUs(LanguageHandler.language.ratePopup.title, LanguageHandler.language.ratePopup.message,
                                                 LanguageHandler.language.ratePopup.ok, LanguageHandler.language.ratePopup.no, LanguageHandler.language.ratePopup.later);
        rate.SetAppleId("YOUR_APPLE_APP_ID");
        rate.SetAndroidAppUrl(UIScreenController.instance.storePageURLRate);
        rate.OnComplete += OnRatePopUpClose;
        rate.Start();
    }

    void OnRatePopUpClose(MNDialogResult result)
    {
        //parsing result    
        switch (result)
        {
            case MNDialogResult.RATED:
                RateStatus = RatePopupStatus.Showed;
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent("RateMyApp_PopupRate_Yes");
                Application.OpenURL(UIScreenController.instance.storePageURLRate);
                break;
            case MNDialogResult.REMIND:
                RateStatus = RatePopupStatus.Ignore;
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent("RateMyApp_PopupRate_No");
                break;
            case MNDialogResult.DECLINED:
                RateStatus = RatePopupStatus.Remind;
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent("RateMyApp_PopupRate_Later");
                // Only this branch records the session count and the date; the other results leave
                // any earlier values in place.
                RateSessionCount = UIScreenController.instance.SessionCount;
                RemindDate = DateTime.Now.ToString("M/d/yyyy");
                break;
        }
    }

    #endregion Methods
}
