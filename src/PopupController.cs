using UnityEngine;

/// <summary>
/// Opens popups by type through a static event; every popup hears it and only the matching one
/// shows. Opens the tutorial on the first game.
/// </summary>
public class PopupController : MonoBehaviour
{
    public static PopupController instance = null;

    public delegate void PopupEvent(PopupType type);
    public static event PopupEvent OnPopupOpened;

    /// <summary>
    /// Stored in PlayerPrefs as 1 or 0, so it survives restarts.
    /// </summary>
    public bool TutorialShowed
    {
        get
        {
            return (PlayerPrefs.GetInt("TutorialShowed", 0) == 1);
        }
        set
        {
            PlayerPrefs.SetInt("TutorialShowed", value ? 1 : 0);
        }
    }

    public bool ChangeControllerShowed
    {
        get
        {
            return (PlayerPrefs.GetInt("ChangeControllerShowed", 0) == 1);
        }
        set
        {
            PlayerPrefs.SetInt("ChangeControllerShowed", value ? 1 : 0);
        }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void OnEnable()
    {
        GameManager.OnGameStart += GameManager_OnGameStart;
    }

    void OnDisable()
    {
        GameManager.OnGameStart -= GameManager_OnGameStart;
    }

    void GameManager_OnGameStart()
    {
        if (!TutorialShowed)
        {
            OpenPopup(PopupType.Tutorial);
        }
    }

    public void OpenPopup(PopupType type)
    {
        if (OnPopupOpened != null)
        {
            OnPopupOpened(type);
        }
    }

    /// <summary>
    /// No popup has type None, so every popup hides.
    /// </summary>
    public void CloseAll()
    {
        OpenPopup(PopupType.None);
    }

    /// <summary>
    /// For the Game Over screen's Share button, since buttons cannot pass an enum.
    /// </summary>
    public void OpenShareScreenshot()
    {
        OpenPopup(PopupType.ShareScreenshot);
    }
}
