using UnityEngine;



/// <summary>
/// This class takes care of enabling/disabling the screen elements when
/// the game is started/stop
/// </summary>
public class GameScreenController : MonoBehaviour 
{
    public GameObject Controllers;
    public RectTransform LeaderBoard;

    void Awake()
    {
        GameManager.OnGameStart += GameManager_OnGameStart;
        GameManager.OnGameEnd += GameManager_OnGameEnd;
    }

    /// <summary>
    /// The scene is reloaded on restart, so the static events must drop this instance's handlers.
    /// </summary>
    void OnDestroy()
    {
        GameManager.OnGameStart -= GameManager_OnGameStart;
        GameManager.OnGameEnd -= GameManager_OnGameEnd;
    }

    void GameManager_OnGameStart()
    {
        Controllers.SetActive(true);
        LeaderBoard.gameObject.SetActive(true);
    }

    void GameManager_OnGameEnd()
    {
        Controllers.SetActive(false);
        LeaderBoard.gameObject.SetActive(false);
    }
}
