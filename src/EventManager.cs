/*
 * Acts as a hub for game-wide events. Components subscribe to the static events, and callers
 * invoke the instance methods. Each method raises its event only when at least one subscriber
 * exists, so a call with no listeners does nothing beyond any sound it plays. Several methods
 * first play a sound through SoundManager, and GameOver also starts a screenshot file through
 * NativeShare before notifying subscribers. The events are static, so subscriptions do not depend
 * on which instance Awake keeps, and they stay until they are removed.
 */
using UnityEngine;

public class EventManager : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// Set by the first instance to wake. Any later instance destroys its own game object.
    /// </summary>
    public static EventManager instance;

    #endregion Fields

    #region Events

    public delegate void BackToMenuEvent();

    public static event BackToMenuEvent OnBackToMenu;

    public delegate void BuyItemEvent();

    public static event BuyItemEvent OnItemBought;

    public delegate void CoinEvent(int coin);

    public static event CoinEvent OnCoinAdded;

    public delegate void EntitiesEvent();

    public static event EntitiesEvent OnOpenEntities;

    public delegate void GameOverEvent();

    public static event GameOverEvent OnGameOver;

    public delegate void PauseGameEvent();

    public static event PauseGameEvent OnPauseGame;

    public delegate void RestartGameEvent();

    public static event RestartGameEvent OnRestartGame;

    public delegate void ResumeGameEvent();

    public static event ResumeGameEvent OnResumeGame;

    public delegate void ReviveEvent();

    public static event ReviveEvent OnRevive;

    public delegate void ScoreEvent(int score);

    public static event ScoreEvent OnScoreAdded;

    /// <summary>
    /// Uses the same ScoreEvent signature as OnScoreAdded. AddScore raises that event and
    /// UpdateScore raises this one, with the same sound for both.
    /// </summary>
    public static event ScoreEvent OnScoreUpdated;

    public delegate void StartGameEvent();

    public static event StartGameEvent OnStartGame;

    public delegate void WatchAdResultEvent(string tag, bool success);

    public static event WatchAdResultEvent OnWatchAdEnded;

    #endregion Events

    #region Methods

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    public void StartGame()
    {
        if (OnStartGame != null)
        {
            OnStartGame();
        }
    }

    public void RestartGame()
    {
        if (OnRestartGame != null)
        {
            OnRestartGame();
        }
    }

    public void PauseGame()
    {
        if (OnPauseGame != null)
        {
            OnPauseGame();
        }
    }

    public void ResumeGame()
    {
        if (OnResumeGame != null)
        {
            OnResumeGame();
        }
    }

    public void Revive()
    {
        if (OnRevive != null)
        {
            OnRevive();
        }
    }

    public void BackToMenu()
    {
        if (OnBackToMenu != null)
        {
            OnBackToMenu();
        }
    }

    public void BuyItem()
    {
        if (OnItemBought != null)
        {
            OnItemBought();
        }
    }

    public void GameOver()
    {
        SoundManager.instance.PlaySound(AudioClipType.GameOver);
        // Saves the screenshot file that NativeShare's share coroutine later waits for when
        // sharing.
        NativeShare.instance.TakeScreenshot();
        if (OnGameOver != null)
        {
            OnGameOver();
        }
    }

    public void OpenEntities()
    {
        if (OnOpenEntities != null)
        {
            OnOpenEntities();
        }
    }

    public void AddCoin(int coin)
    {
        SoundManager.instance.PlaySound(AudioClipType.Coin);
        if (OnCoinAdded != null)
        {
            OnCoinAdded(coin);
        }
    }

    /// <summary>
    /// Raises the same OnCoinAdded event as AddCoin, so subscribers cannot tell the two apart; only
    /// the sound differs.
    /// </summary>
    public void TakeRawardedCoin(int coin)
    {
        SoundManager.instance.PlaySound(AudioClipType.EarnCoin);
        if (OnCoinAdded != null)
        {
            OnCoinAdded(coin);
        }
    }

    public void AddScore(int score)
    {
        SoundManager.instance.PlaySound(AudioClipType.Score);
        if (OnScoreAdded != null)
        {
            OnScoreAdded(score);
        }
    }

    public void UpdateScore(int currentScore)
    {
        SoundManager.instance.PlaySound(AudioClipType.Score);
        if (OnScoreUpdated != null)
        {
            OnScoreUpdated(currentScore);
        }
    }

    /// <summary>
    /// Forwards the tag and the success flag unchanged to every subscriber.
    /// </summary>
    public void EndOfWatchAd(string tag, bool success)
    {
        if (OnWatchAdEnded != null)
        {
            OnWatchAdEnded(tag, success);
        }
    }

    #endregion Methods
}
