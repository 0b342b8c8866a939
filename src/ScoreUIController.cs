using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;

public class ScoreUIController : MonoBehaviour 
{
    public RankListItem[] ranks;
    public RankListItem playerInfo;

    private int currentLeader = -1;
    private float currentSize;
    private Color orange;
    private int playerRank;

    void Start () 
    {
        orange = new Color32(255, 199, 77, 255);
        currentSize = Values.instance.MinimumCameraSize;
    }
	
    /// <summary>
    /// Expects scoreList sorted best first and non-empty, since entry 0 is read as the leader.
    /// </summary>
    public void UpdateScoreList(List<ScoreInfo> scoreList)
    {
        int playerIndex = Values.instance.PlayerIndex;

        // Hides leftover rows when fewer players than rows are listed.
        if (scoreList.Count < ranks.Length)
        {
            for(int i = scoreList.Count; i < ranks.Length; i++)
            {
                ranks[i].HideItem();
            }
        }

        // Set leader addon
        if (currentLeader != scoreList[0].id)
        {
            // Remove addon from last leader
            if (currentLeader != -1 && GameManager.instance.heroes[currentLeader] != null)
            {
                GameManager.instance.heroes[currentLeader].PlayAddon2(false);
            }

            // Add addon to current leader
            currentLeader = scoreList[0].id;
            GameManager.instance.heroes[currentLeader].PlayAddon2(true);
        }

        // Fill list
        for (int i = 0; i < scoreList.Count; i++)
        {
            // Fill list items
            if (i < ranks.Length)
            {
                // The player's own row is drawn orange and larger.
                ranks[i].ShowItem((i + 1) + "." + scoreList[i].name, scoreList[i].score, (scoreList[i].id == Values.instance.PlayerIndex) ? orange : Color.white, scoreList[i].id == Values.instance.PlayerIndex);
            }

            // Show player info according to list
            if (scoreList[i].id == playerIndex)
            {
                // Saves the player's score, rank and kills for later use.
                ScoreManager.instance.LastScore = scoreList[i].score;
                ScoreManager.instance.LastRank = i + 1;
                ScoreManager.instance.LastKill = GameManager.instance.heroes[playerIndex].Kill;

                // Zero-based, so values 0 to 2 mean a top-three place.
                playerRank = i;

                // Players ranked fourth or lower get a separate row, because the top rows already
                // show ranks 1 to 3.
                if (i > 2)
                {
                    playerInfo.ShowItem((i + 1) + "." + scoreList[i].name, scoreList[i].score, orange, true);
                }

                // Zooms the camera out as the player's score grows.
                SetCameraSize(scoreList[i].score);
            }
        }
    }

    void Update()
    {
        // Update top 3 player to show the time in the list
        if (Values.instance.PlayerIndex != -1 && playerRank < 3)
        {
            ScoreManager.instance.LastListTime += Time.deltaTime;

            playerInfo.nameText.text = "Time in the list";
            playerInfo.scoreText.text = Mathf.Ceil(ScoreManager.instance.LastListTime) + "s";
        }
    }

    /// <summary>
    /// Picks the zoom step for a score: the first threshold at or above the score chooses step i.
    /// For example, min 5, max 10, four thresholds gives a step of 1.25, so i = 2 gives size 7.5; a
    /// score above every threshold gets the maximum size.
    /// </summary>
    private void SetCameraSize(int score)
    {
        // Calculate new camera size
        float newSize = Values.instance.MaximumCameraSize;
        float[] resizeValues = Values.instance.CameraResizeValues;

        // Set total range
        float totalRange = (Values.instance.MaximumCameraSize - Values.instance.MinimumCameraSize) / resizeValues.Length;

        // Iterate ranges
        for (int i = 0; i < resizeValues.Length; i++)
        {
            // If current score is smaller that the resize value
            if (score <= resizeValues[i])
            {
                newSize = Values.instance.MinimumCameraSize + (totalRange * i);
                break;
            }
        }

        // If current size is different, tween camera size
        if (newSize != currentSize)
        {
            currentSize = newSize;
            DOTween.To(() => 
            {
                return Camera.main.orthographicSize;
            }, x => 
            {
                Camera.main.orthographicSize = x;
            }, currentSize, Values.instance.ZoomSpeed);
        }
    }
}
