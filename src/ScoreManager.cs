/*
 * Keeps the player's last and best score, rank, kill count and list time in PlayerPrefs, through
 * one shared instance. Setting a Last value compares it with the stored best and replaces the best
 * when it improves. Setting the best score, kill count or list time also reports it to
 * SocialPlatformsManager, whose instance must already be set.
 */
using UnityEngine;


public class ScoreManager : MonoBehaviour
{
    public static ScoreManager instance = null;

    private void Awake()
    {
        // The first instance wins; any later one destroys its whole GameObject.
        if (instance == null)
            instance = this;
        else
            Destroy(gameObject);
    }

    public int Highscore
    {
        get
        {
            // A missing key reads as 0.
            return PlayerPrefs.GetInt("HighScore");
        }

        // Private, so the high score changes only through LastScore.
        private set
        {
            PlayerPrefs.SetInt("HighScore", value);
            SocialPlatformsManager.instance.SendHighscore(value);
        }
    }

    public int LastScore
    {
        get { return PlayerPrefs.GetInt("LastScore"); }
        set
        {
            PlayerPrefs.SetInt("LastScore", value);

            if (value > Highscore)
            {
                Highscore = value;
            }
        }
    }

    public int LastRank
    {
        // Lower ranks are better, and a missing rank defaults to int.MaxValue so any first rank
        // beats it: LastRank = 3 with nothing stored makes BestRank 3.
        get { return PlayerPrefs.GetInt("LastRank", int.MaxValue); }
        set
        {
            PlayerPrefs.SetInt("LastRank", value);

            if (value < BestRank)
            {
                BestRank = value;
            }
        }
    }

    public int BestRank
    {
        get { return PlayerPrefs.GetInt("BestRank", int.MaxValue); }
        // Unlike the other best values, BestRank is not reported anywhere.
        set { PlayerPrefs.SetInt("BestRank", value); }
    }



    public int LastKill
    {
        get { return PlayerPrefs.GetInt("LastKill"); }
        set
        {
            PlayerPrefs.SetInt("LastKill", value);

            if (value > BestKill)
            {
                BestKill = value;
            }
        }
    }

    public int BestKill
    {
        get { return PlayerPrefs.GetInt("BestKill"); }
        set
        {
            PlayerPrefs.SetInt("BestKill", value);
            SocialPlatformsManager.instance.SendBestKill(value);
        }
    }

    public float LastListTime
    {
        get { return PlayerPrefs.GetFloat("LastListTime"); }
        set
        {
            PlayerPrefs.SetFloat("LastListTime", value);

            if (value > BestListTime)
            {
                BestListTime = value;
            }
        }
    }
    public float BestListTime
    {
        get { return PlayerPrefs.GetFloat("BestListTime"); }
        set
        {
            PlayerPrefs.SetFloat("BestListTime", value);
            // Rounded up before sending, so 12.2 seconds is reported as 13.
            SocialPlatformsManager.instance.SendTimeInBoard(Mathf.CeilToInt(value));
        }
    }
}
