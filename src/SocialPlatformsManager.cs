using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SocialPlatformsManager : MonoBehaviour
{
    public static SocialPlatformsManager instance;

    [HideInInspector]
    public string scoreLeaderboardID;
    [HideInInspector]
    public string killLeaderboardID;
    [HideInInspector]
    public string timeInBoardLeaderboardID;

    bool IsAuthenticated { get { return Social.localUser.authenticated; } }

    public bool isLogedin
    {
        get
        {
            if (PlayerPrefs.GetInt("Logedin", 0) == 1) return true;
            else return false;
        }
        set
        {
            if (value) PlayerPrefs.SetInt("Logedin", 1);
            else PlayerPrefs.SetInt("Logedin", 0);
        }
    }

    #region Callbacks

    static Action<bool> onAuthenticated;
    static Action<bool> onScoreSended;
    static Action<bool> onTimeSended;
    static Action<bool> onAchievementReported;
    static Action<bool> onKilSended;
    #endregion

    private void Awake()
    {
        if (instance == null)
            instance = this;
        else
            Destroy(gameObject);
    }

    private void OnApplicationPause(bool paused)
    {
        if (paused)
            isLogedin = IsAuthenticated;
    }

    void Start()
    {

#if UNITY_ANDROID
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();
#endif

#if UNITY_EDITOR
        scoreLeaderboardID = "YOUR_SCORE_LEADERBOARD_ID";
        killLeaderboardID = "YOUR_KILL_LEADERBOARD_ID";
        timeInBoardLeaderboardID = "YOUR_TIME_LEADERBOARD_ID";
#elif UNITY_ANDROID
        scoreLeaderboardID = "YOUR_SCORE_LEADERBOARD_ID";
        killLeaderboardID = "YOUR_KILL_LEADERBOARD_ID";
        timeInBoardLeaderboardID = "YOUR_TIME_LEADERBOARD_ID";
#elif UNITY_IOS
        scoreLeaderboardID = "";
        killLeaderboardID = "";
        timeInBoardLeaderboardID = "";
#endif

        if (isLogedin)
            Authenticate();
    }


    #region Authentication Connectıon
    public void Authenticate(Action<bool> callback = null)
    {
        if (IsAuthenticated) return;

        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                isLogedin = true;
            }


            if (callback != null)
                callback(success);

        });
    }

    #endregion

    #region SendToLeaderboard

    public void SendHighscore(int score, Action<bool> callback = null)
    {
        if (!IsAuthenticated) return;

        Social.ReportScore(score, scoreLeaderboardID, sended => { if (callback != null) callback(sended); });
    }

    public void SendTimeInBoard(int seconds, Action<bool> callback = null)
    {
        if (!IsAuthenticated) return;

        Social.ReportScore(seconds, timeInBoardLeaderboardID, sended => { if (callback != null) callback(sended); });
    }

    public void SendBestKill(int killCount, Action<bool> callback = null)
    {
        if (!IsAuthenticated) return;

        Social.ReportScore(killCount, killLeaderboardID, sended => { if (callback != null) callback(sended); });
    }

    #endregion

    #region Other Funcs

    public void ShowLeaderboard()
    {
        if (IsAuthenticated)
        {
            SendDatasToStore();
            Social.ShowLeaderboardUI();
        }
        else
        {
            Authenticate(authResult =>
            {
                if (authResult)
                {
                    SendDatasToStore();
                    Social.ShowLeaderboardUI();
                }
            });
        }
    }

    public void ShowAchievements()
    {
        if (IsAuthenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            Authenticate(auth =>
            {
                if (auth)
                    Social.ShowAchievementsUI();
            });
        }
    }

    public void ReportProgress(string achievemetId, float progress)
    {
        if (!IsAuthenticated) return;

        Social.ReportProgress(achievemetId, progress, sended => { });
    }

    public void SendDatasToStore()
    {
        SendHighscore(ScoreManager.instance.Highscore);
        SendTimeInBoard(Mathf.CeilToInt(ScoreManager.instance.BestListTime));
    }

    void ReportListedAchievements(Dictionary<string, int> dict, int count)
    {
        foreach (KeyValuePair<string, int> kvp in dict)
        {
            if (kvp.Value <= count)
                ReportProgress(kvp.Key, 100);
        }
    }
    #endregion
}
