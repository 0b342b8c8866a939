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
    }
}
