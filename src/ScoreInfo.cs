/*
 * Holds one leaderboard entry's id, name, score and kill count, set by the constructor.
 */
using UnityEngine;

public class ScoreInfo
{
    public string name;
    public int score, kill, id;

    public ScoreInfo(int id, string name, int score, int kill)
    {
        this.id = id;
        this.name = name;
        this.score = score;
        this.kill = kill;
    }
}
