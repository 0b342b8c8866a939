/*
 * Decides which UI screen is shown and counts app sessions through one persistent controller. Game
 * events from EventManager arrive through handlers subscribed in OnEnable, and most of them call
 * ChangeScreen, which records the previous screen and notifies OnScreenChanged listeners. Start
 * counts the launch as a session and opens the main menu. OnApplicationPause counts another
 * session after a long absence and shares its leftApp flag with the social page routine. Share
 * methods log an analytics event and pass localized text plus the store link to share plugins.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class UIScreenController : MonoBehaviour {

    #region ScreenHandleFields
    UIScreenType previousScreenType;
    UIScreenType currentScreenType;
    public UIScreenType PreviousScreenType { get { return previousScreenType; } }
    public UIScreenType CurrentScreenType { get { return currentScreenType; } }

    /// <summary>
    /// Previous is overwritten before current, so after Main and then Game, PreviousScreenType is
    /// Main; listeners run even when the same type is requested again.
    /// </summary>
    public void ChangeScreen (UIScreenType type) {

        previousScreenType = currentScreenType;
        currentScreenType = type;

        if (OnScreenChanged != null) {
            OnScreenChanged (currentScreenType, previousScreenType);
        }
    }

    public delegate void ScreenChangeEvent (UIScreenType current, UIScreenType previous);
    /// <summary>
    /// A plain static delegate rather than an event, so an assignment with = from anywhere replaces
    /// every subscriber; it stays null until something subscribes.
    /// </summary>
    public static ScreenChangeEvent OnScreenChanged = null;
    #endregion

    public static UIScreenController instance;
    public string storePageURL = "http://www.google.com";
    public string storePageURLRate = "http://www.google.com";
    static string facebookPageURL;
    static string facebookAppURL;
    bool facebookPageOppening = false;
    bool leftApp = false;
    DateTime pauseTime = DateTime.Now;
    bool started = false;
    public delegate void SessionEvent();
    public static event SessionEvent OnSessionCountChanged;
    float playCount = 0;
    /// <summary>
    /// The first controller becomes instance; a later duplicate destroys its own GameObject at the
    /// end of the frame but still runs the initialization below.
    /// </summary>
    void Awake () {

        if (instance == null) {
            instance = this;
        }
        else if (instance != this) {
            Destroy (gameObject);
        }

        LanguageHandler.InitializeLanguage ();

        DOTween.Init();
    }

    /// <summary>
    /// Kept in PlayerPrefs, so the count survives restarts; every write, including SessionCount++,
    /// raises OnSessionCountChanged, and only this class can write it.
    /// </summary>
    public int SessionCount {
        get { return PlayerPrefs.GetInt ("AppSessionCount", 0); }
        private set { 
            PlayerPrefs.SetInt ("AppSessionCount", value);
            if (OnSessionCountChanged != null)
                OnSessionCountChanged.Invoke();
        }
    }

    void OnEnable () {

        // Both OpenGame and MakeStart are subscribed to OnStartGame, so each start runs both, in
        // this order, and each one sets the Game screen.
        EventManager.OnStartGame += OpenGame;
        EventManager.OnResumeGame += MakeResume;
        EventManager.OnRestartGame += MakeRestart;
        EventManager.OnStartGame += MakeStart;
        EventManager.OnBackToMenu += OpenMainMenu;
        EventManager.OnGameOver += OpenGameOver;
        EventManager.OnItemBought += OpenBoughtItem;
        EventManager.OnOpenEntities += OpenEntities;
    }

    void OnDisable () {

        // Mirrors OnEnable so the static events stop holding this component once it is disabled.
        EventManager.OnStartGame -= OpenGame;
        EventManager.OnResumeGame -= MakeResume;
        EventManager.OnRestartGame -= MakeRestart;
        EventManager.OnStartGame -= MakeStart;
        EventManager.OnBackToMenu -= OpenMainMenu;
        EventManager.OnGameOver -= OpenGameOver;
        EventManager.OnItemBought -= OpenBoughtItem;
        EventManager.OnOpenEntities -= OpenEntities;
    }

    void OnDestroy () {
        // Removes a share callback that is still subscribed because a share never reported back.
        AndroidSocialGate.OnShareIntentCallback -= AndroidSocialGate_OnShareIntentCallback;
    }

    void Start () {

        facebookPageURL = "https://www.facebook.com/example-studio-page";
        // Built from the app identifier at start, so shared texts carry the store web link while
        // the rate field holds the market link.
        storePageURL = "http://play.google.com/store/apps/details?id=" + Application.identifier;
        storePageURLRate = "market://details?id=" + Application.identifier;
        facebookAppURL = "fb://page/YOUR_FACEBOOK_PAGE_ID";

        started = true;
        // Each launch counts one session, for example 4 becomes 5, before the main menu opens.
        SessionCount++;

      
        OpenMainMenu ();
        // Seeds the rating popup's session mark while it is still 0; on a fresh install
        // SessionCount is 1 here, so RateSessionCount becomes 1.
        if (RatePopup.instance.RateSessionCount == 0) {
            RatePopup.instance.RateSessionCount = SessionCount;
        }
    }

    private void OnApplicationPause(bool paused)
    {
        // Pausing stamps the time and sets leftApp, which OpenFacebookPageRoutine reads to tell
        // whether its deep link switched apps.
        if (paused) {
            pauseTime = DateTime.Now;
            leftApp = true;
        } else {
            if (started) {
                // Resuming after 60 seconds or more counts a new session: away 90 seconds raises
                // the count, away 45 does not. Resumes before Start has run are ignored.
                if ((DateTime.Now - pauseTime).TotalSeconds >= 60) {
                    SessionCount++;
                    playCount = 0;
                   
                }
            }
        }
    }

    public void OpenMainMenu () {
        ChangeScreen (UIScreenType.Main);
    }

    public void OpenGame()
    {
        playCount++;
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Play Button");
        ChangeScreen (UIScreenType.Game);
    }

    public void MakeStart()
    {
        ChangeScreen (UIScreenType.Game);
    }

    public void MakeResume()
    {
        ChangeScreen (UIScreenType.Game);
    }

    public void MakeRestart()
    {
        SceneManager.LoadScene (0);
            ChangeScreen (UIScreenType.Game);
    }
        
    public void OpenPause () {
        ChangeScreen (UIScreenType.Pause);
    }

    public void OpenLoading () {
        ChangeScreen (UIScreenType.Loading);
    }

    public void OpenGameOver () {
        ChangeScreen (UIScreenType.GameOver);
    }

    public void OpenEntities () {
        ChangeScreen (UIScreenType.Shop);
    }

    public void OpenSettings () {
        ChangeScreen (UIScreenType.Settings);
    }

    public void OpenBoughtItem () {
        ChangeScreen (UIScreenType.Item);
    }

    public void HandleNoAds () {
    }

    public void HandleRestore(){

    }

    public void ShowLeaderboard(){
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("ShowLeaderboard");
        SocialPlatformsManager.instance.ShowLeaderboard();
    }

    public void ShowAchievements(){
    }

    public void SoundToggle(){
        SoundManager.instance.SoundToggle ();
    }

    public void EarnCoin(){
    }

    public void Revive()
    {
    }

    public void OpenFacebookPage () {
        // The flag blocks a second routine while one is still waiting, so repeated taps open only
        // one link.
        if (!facebookPageOppening) {
            StartCoroutine (OpenFacebookPageRoutine ());
        }
    }

    IEnumerator OpenFacebookPageRoutine () {

        facebookPageOppening = true;
        // Cleared first so that only a pause during the wait below counts as having left the app.
        leftApp = false;
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent ("OpenFacebookPage");
        Application.OpenURL (facebookAppURL);

        // If the deep link opened another app, OnApplicationPause sets leftApp during this 0.75
        // second wait; otherwise the web page is opened as a fallback.
        yield return new WaitForSeconds (0.75f);

        if (leftApp) {
            leftApp = false;
        }
        else {
            Application.OpenURL(facebookPageURL);

            yield return new WaitForSeconds (0.1f);
        }
        facebookPageOppening = false;
    }

    public void OpenTwitterPage () {
        Application.OpenURL ("https://twitter.com/");
    }
    public void OpenStorePage () {
        // Shows the rating popup instead of opening a store link directly.
        RatePopup.instance.ShowPopup();      
    }

    public void ShareScreenshot(){
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("ShareScreenshoot");
        NativeShare.instance.ShareScreenshotWithText ("Hey! I scored " + ScoreManager.instance.LastScore + " in #" + Application.productName + "! It was awesome! " + storePageURL);
    }

    public void ShareGame()
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Share Game");
        NativeShare.instance.ShareText(LanguageHandler.language.share.game + " " + storePageURL, "Select ...");
    }

    public void ShareLastScore(){
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Share Last Score");
        // The localized lastScore text is a format pattern that receives LastScore, and the store
        // link is appended directly after the formatted text.
        UM_ShareUtility.ShareMedia(LanguageHandler.language.share.caption, string.Format(LanguageHandler.language.share.lastScore, ScoreManager.instance.LastScore) + storePageURL);
    }

    public void ShareHighscore(){
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent ("Share Highscore");
        StartCoroutine (ShareHighscoreWithSS());
    }

    IEnumerator ShareHighscoreWithSS(){
        MNP.ShowPreloader(LanguageHandler.language.shareLoading.title, LanguageHandler.language.shareLoading.message);
        // Subscribed before capturing so the share result hides the preloader. The handler removes
        // itself, so it runs once per share; a share that never calls back leaves it subscribed
        // once, until this controller is destroyed.
        AndroidSocialGate.OnShareIntentCallback -= AndroidSocialGate_OnShareIntentCallback;
        AndroidSocialGate.OnShareIntentCallback += AndroidSocialGate_OnShareIntentCallback;
        yield return StartCoroutine (CaptureScreenshot.instance.TakeScreenshotCoroutine ());
        UM_ShareUtility.ShareMedia (LanguageHandler.language.share.caption, string.Format(LanguageHandler.language.share.bestScore, ScoreManager.instance.Highscore) + " " + storePageURL, CaptureScreenshot.instance.screenshotTexture);
        // Runs once the share call returns; the callback hides the preloader again whenever the
        // share reports its result.
        MNP.HidePreloader();
    }

    /// <summary>
    /// Status and package are ignored, so any share result hides the preloader.
    /// </summary>
    void AndroidSocialGate_OnShareIntentCallback (bool status, string package) {
        AndroidSocialGate.OnShareIntentCallback -= AndroidSocialGate_OnShareIntentCallback;
        MNP.HidePreloader();
    }

}

/// <summary>
/// Values are numbered from 0 in declaration order; Unity stores enum fields as these numbers, so
/// reordering remaps saved selections.
/// </summary>
public enum UIScreenType 
{
    Main,
    Game,
    Shop,
    Pause,
    Interstitial,
    Loading,
    Settings,
    Fyber,
    Item,
    GameOver,
    Achivement,
    Tutorial
}
