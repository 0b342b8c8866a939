/*
 * Fills one leaderboard row with a numbered name and score in a given colour and size, or fades
 * the row out while keeping its text.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankListItem : MonoBehaviour 
{
    public Text nameText;
    public Text scoreText;
    public Color color;


    public void ShowItem(string name, int score, Color color, bool bigger = false)
    {
        nameText.text = name;
        scoreText.text = score + string.Empty;

        // The parameter hides the field of the same name, so the field is left unchanged and only
        // the shown text is forced opaque.
        color.a = 1;
        nameText.color = color;
        scoreText.color = color;

        if (bigger)
        {
            nameText.fontSize = 48;
            scoreText.fontSize = 48;
        }
        else
        {
            nameText.fontSize = 36;
            scoreText.fontSize = 36;
        }
    }

    public void HideItem()
    {
        // Uses the field's colour with zero alpha, so a hidden row keeps its text but cannot be
        // seen.
        color.a = 0;
        nameText.color = color;
        scoreText.color = color;
    }
}
