/*
 * Each fact builds a game state by moving transforms, feeding points or scripting input through
 * Do, advances the world with Host.Step or timed waits, then checks the shared singletons
 * (GameManager, ScoreManager, Values, FollowingCamera) and the score board. Feed and KnockOutAnAI
 * are the two local helpers the later facts use to push a score past a threshold and to make the
 * board refresh.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The rules the round rests on: pools, drops, strikes, AI targets, the hammer, bests, sticks, the board, the camera, leaving a round.</summary>
public class WorldRuleTests : GameTest
{
    /// <summary>A square in play worth the given points lands on the hero.</summary>
    static void Feed(Hero hero, int points)
    {
        // Taking a square more than 3 units away means it was not already touching the hero before
        // it is moved there; First throws if no active square is that far.
        Squarecik square = LiveSquares().First(s => s.gameObject.activeInHierarchy && (s.transform.position - hero.transform.position).magnitude > 3);
        square.Initialize(points, 0.25f, Color.white);
        square.transform.position = hero.transform.position;
        // One step lets the pickup register, so the hero's Point rises by points before the caller
        // continues.
        Host.Step();
    }

    /// <summary>One AI knocks out another, neither of them the leader: the board is sent again.</summary>
    void KnockOutAnAI()
    {
        // Ascending order puts the two lowest scorers first, so neither is the top scorer while at
        // least three heroes remain; in Strike the second argument is the one knocked out.
        AIHero[] ais = LiveAIs().OrderBy(a => a.Point).ToArray();
        Strike(ais[0], ais[1]);
    }

    [Fact]
    public void SquaresArePooledByDistanceAndOffScreenAIsGrow()
    {
        Do("wait 0.1");
        Vector3 centre = FollowingCamera.instance.GetPositionAt2D();
        Squarecik[] squares = LiveSquares().Take(3).ToArray();
        // At 14 units a square falls in the LOD pool and is deactivated, at 30 units it moves to
        // the waiting pool, and at (1, 1) it stays among the live squares.
        squares[0].transform.position = centre + new Vector3(0, 14, 0);
        squares[1].transform.position = centre + new Vector3(0, 30, 0);
        squares[2].transform.position = centre + new Vector3(1, 1, 0);
        Do("wait 0.1");
        Assert.Same(GameManager.instance.LODSquarecikler, squares[0].transform.parent);
        Assert.False(squares[0].gameObject.activeInHierarchy);
        Assert.Same(GameManager.instance.waitingSquarecikler, squares[1].transform.parent);
        Assert.Same(GameManager.instance.squarecikler, squares[2].transform.parent);

        // Bringing the pooled square back to the centre for one step must move it back to the live
        // parent and reactivate it.
        squares[0].transform.position = centre;
        Host.Step();
        Assert.Same(GameManager.instance.squarecikler, squares[0].transform.parent);
        Assert.True(squares[0].gameObject.activeInHierarchy);

        AIHero[] far = LiveAIs().Where(a => !FollowingCamera.instance.IsInsideOfLODRange(a.transform.position)).ToArray();
        Assert.NotEmpty(far);
        int[] points = far.Select(a => a.Point).ToArray();
        Do("wait 2.1");
        // The check only applies to AIs still out of LOD range after 2.1 seconds, since an AI may
        // have moved into view while the time passed.
        for (int i = 0; i < far.Length; i++)
            if (!FollowingCamera.instance.IsInsideOfLODRange(far[i].transform.position)) Assert.True(far[i].Point > points[i]);
    }

    [Fact]
    public void DroppedSquaresAddUpToTheCountNearTheSpot()
    {
        foreach (int count in new[] { 7, 45, 290, 1000 })
        {
            // The count of 45 is dropped at the origin and the others at (30, -30), so drops are
            // checked at more than one spot.
            Vector3 at = count == 45 ? Vector3.zero : new Vector3(30, -30, 0);
            Squarecik[] before = LiveSquares();
            GameManager.instance.GenerateSquarecik(count, at);
            Squarecik[] dropped = LiveSquares().Except(before).ToArray();
            // However a count is split, the new squares' points must add up to it exactly: 290
            // dropped means 290 points in total.
            Assert.Equal(count, dropped.Sum(s => s.point));
            Assert.All(dropped, s => Assert.True((s.transform.position - at).magnitude < 3));
            // Stepping before the next count keeps the before snapshot from mixing with squares
            // still settling from this one.
            Host.Step();
        }
    }

    [Fact]
    public void AHeroIsNotStruckByItsOwnHammerNorByAKnockedOutHerosHammer()
    {
        PlayerHero player = Play();
        // With zero velocity the player's own hammer resting on it must not knock it out.
        player.hammer.transform.position = player.transform.position;
        player.hammer.rigidbody.velocity = Vector2.zero;
        Host.Step();
        Assert.False(player.isDead);

        Strike(LiveAIs()[0], player);
        Assert.True(player.isDead);
        AIHero ai = LiveAIs()[1];
        // Once the player is knocked out, its hammer on an AI strikes nothing and Kill stays at 0.
        player.hammer.transform.position = ai.transform.position;
        player.hammer.rigidbody.velocity = Vector2.zero;
        Host.Step();
        Assert.False(ai.isDead);
        Assert.Equal(0, player.Kill);
    }

    [Fact]
    public void AIsFleeANewPlayerThenChaseByTheLevelThresholdsButNeverAKnockedOutOne()
    {
        PlayerHero player = Play();
        AIHero ai = LiveAIs()[0];
        // away points from the hammer to the player; the AI sits 3 units out along it, with its
        // own hammer at 5.5.
        Vector3 away = (player.transform.position - player.hammer.transform.position).normalized;
        ai.transform.position = player.transform.position + away * 3;
        ai.hammer.transform.position = player.transform.position + away * 5.5f;
        Host.Step();
        Vector3 offset = ai.transform.position - player.transform.position;
        Assert.True(offset.magnitude > 3);
        // After one step the AI is still more than 3 units out and within 0.01 of the same
        // direction, so it has only moved straight outward.
        Assert.True((offset.normalized - away).magnitude < 0.01f);

        // Sending the first AI to the mirrored point takes it out of the way, and the wait lets
        // DontApproachToPlayerTimer run out.
        ai.Locate(new Vector3(-player.transform.position.x, -player.transform.position.y, 0));
        Do("wait " + Values.instance.DontApproachToPlayerTimer);
        Vector3 at = player.transform.position;
        AIHero other = LiveAIs()[1];
        other.transform.position = at + new Vector3(-2.5f, 0, 0);
        // The query point is 0.5 from the player and 3.0 from the other AI, yet the AI is
        // returned, so at this score the player is not picked.
        Assert.Same(other.transform, GameManager.instance.GetClosest(at + new Vector3(0.5f, 0, 0)));

        Feed(player, 60 - player.Point);
        at = player.transform.position;
        // At 60 points the player is targeted from 3 units but not from 5; at 150 it is targeted
        // from 5, and at 3000 from about 84.9 units.
        Assert.True(GameManager.instance.ShouldTargetPlayer(at + new Vector3(3, 0, 0)));
        Assert.False(GameManager.instance.ShouldTargetPlayer(at + new Vector3(5, 0, 0)));
        Feed(player, 150 - player.Point);
        Assert.True(GameManager.instance.ShouldTargetPlayer(player.transform.position + new Vector3(5, 0, 0)));
        Feed(player, 3000 - player.Point);
        Assert.True(GameManager.instance.ShouldTargetPlayer(player.transform.position + new Vector3(60, 60, 0)));

        Strike(LiveAIs()[0], player);
        // A knocked-out player is never targeted, even at zero distance, and every Hero component
        // on its object reports isDead.
        Assert.False(GameManager.instance.ShouldTargetPlayer(player.transform.position));
        Assert.All(player.GetComponents<Hero>(), twin => Assert.True(twin.isDead));
    }

    [Fact]
    public void TheHammerGrowsWithPointsAndNeverShrinksBelowMinScale()
    {
        PlayerHero player = Play();
        Hammer hammer = player.hammer;
        Feed(player, 100);
        float small = hammer.transform.localScale.x;
        Feed(player, 1000);
        Assert.True(hammer.transform.localScale.x > small);
        Feed(player, 3000);
        // At 3000 points the hammer reaches full scale 1.
        Assert.Equal(1f, hammer.transform.localScale.x);

        // Set just 0.012 above minScale, after 4 seconds the hammer must have shrunk but stay at
        // or above minScale.
        hammer.transform.localScale = Vector3.one * (hammer.minScale + 0.012f);
        Do("wait 4");
        Assert.True(hammer.transform.localScale.x >= hammer.minScale);
        Assert.True(hammer.transform.localScale.x < hammer.minScale + 0.012f);
    }

    [Fact]
    public void BestScoresOnlyImproveAndNewBestsAreSentWhenSignedIn()
    {
        ScoreManager scores = ScoreManager.instance;
        scores.LastScore = 80;
        scores.LastScore = 30;
        scores.LastRank = 4;
        scores.LastRank = 9;
        scores.LastKill = 3;
        scores.LastKill = 1;
        // Bests only improve: Highscore keeps 80, BestRank keeps the lower rank 4 and BestKill
        // keeps 3, while the Last values take the latest writes.
        Assert.Equal(new[] { 30, 80, 9, 4, 1, 3 }, new[] { scores.LastScore, scores.Highscore, scores.LastRank, scores.BestRank, scores.LastKill, scores.BestKill });
        // While not signed in, no score reaches the leaderboard.
        Assert.DoesNotContain("[leaderboard] score", Printed);

        Do("click Leaderboard", "answer Sign in");
        scores.LastScore = 120;
        scores.LastScore = 90;
        Assert.Equal(120, scores.Highscore);
        // Signed in, 120 is a new best and is sent to the score leaderboard, while 90 is not a
        // best and is not sent.
        Assert.Contains("score 120 sent to " + SocialPlatformsManager.instance.scoreLeaderboardID, Printed);
        Assert.DoesNotContain("score 90 sent", Printed);
    }

    [Fact]
    public void TheStickChosenInSettingsDecidesWhichStickSteers()
    {
        // With LeftToggle set, the right stick must leave the player where it is and the left
        // stick moves it.
        Do("click Settings", "toggle LeftToggle", "click OK");
        PlayerHero player = Play();
        Vector3 start = player.transform.position;
        Do("drag RightStick 100 0", "wait 0.5", "release");
        Assert.Equal(start, player.transform.position);
        Do("drag LeftStick 100 0", "wait 0.5", "release");
        Assert.True(player.transform.position.x > start.x);

        Strike(LiveAIs()[0], player);
        // After SwipeToggle both sticks steer: right up moves the player up and left down moves it
        // below where it began.
        Do("click Menu", "click Settings", "toggle SwipeToggle", "click OK");
        player = Play();
        start = player.transform.position;
        Do("drag RightStick 0 100", "wait 0.5", "release");
        Assert.True(player.transform.position.y > start.y);
        Do("drag LeftStick 0 -100", "wait 1", "release");
        Assert.True(player.transform.position.y < start.y);
    }

    [Fact]
    public void InTheTopThreeThePlayerRowIsOrangeWithTimeInTheListCountedEachGame()
    {
        PlayerHero player = Play();
        ScoreUIController board = GameManager.instance.scoreUI;
        // 5000 points puts the player first; knocking out an AI makes the board go out again.
        Feed(player, 5000);
        KnockOutAnAI();
        Do("wait 2");

        Assert.Equal(1, ScoreManager.instance.LastRank);
        Assert.Equal("1." + player.HeroName, board.ranks[0].nameText.text);
        Assert.Equal((Color)new Color32(255, 199, 77, 255), board.ranks[0].scoreText.color);
        Assert.Equal(48, board.ranks[0].nameText.fontSize);
        Assert.Equal(36, board.ranks[1].nameText.fontSize);
        Assert.Equal("Time in the list", board.playerInfo.nameText.text);
        Assert.InRange(ScoreManager.instance.LastListTime, 1.9f, 2.2f);
        // The info row shows the time in the list rounded up with an s, so 2.05 seconds reads 3s.
        Assert.Equal(Mathf.Ceil(ScoreManager.instance.LastListTime) + "s", board.playerInfo.scoreText.text);
        // Only the leader shows the addonTwo object.
        Assert.Equal(new Hero[] { player }, GameManager.instance.heroes.Where(h => h.addonTwo.activeSelf));

        Strike(LiveAIs()[0], player);
        float listed = ScoreManager.instance.LastListTime;
        Do("wait 1");
        // Once the player is knocked out, the time in the list stops counting, and a new game
        // resets it to 0.
        Assert.Equal(listed, ScoreManager.instance.LastListTime);
        Do("click Menu");
        Play();
        Assert.True(ScoreManager.instance.LastRank > 3);
        Assert.Equal(0f, ScoreManager.instance.LastListTime);
    }

    [Fact]
    public void AKnockedOutLeaderHandsItsAddOnToTheNextLeader()
    {
        Play();
        Hero leader = GameManager.instance.heroes.OrderByDescending(h => h.Point).First();
        Strike(LiveAIs().First(h => h != leader), leader);
        Hero next = GameManager.instance.heroes.OrderByDescending(h => h.Point).First();
        // The next top scorer, computed after the knock-out, is the only hero left showing the
        // add-on.
        Assert.Equal(new[] { next }, GameManager.instance.heroes.Where(h => h.addonTwo.activeSelf));
    }

    [Fact]
    public void TheCameraZoomsOutAsThePlayerScorePassesTheThresholds()
    {
        PlayerHero player = Play();
        float last = Camera.main.orthographicSize;
        Assert.Equal(Values.instance.MinimumCameraSize, last);
        foreach (int score in new[] { 300, 900 })
        {
            Feed(player, score - player.Point);
            KnockOutAnAI();
            Do("wait " + (Values.instance.ZoomSpeed + 0.1f));
            // Each threshold, 300 and 900, must add at least one unit of orthographic size once
            // ZoomSpeed has passed; at 900 the camera is at MaximumCameraSize.
            Assert.True(Camera.main.orthographicSize >= last + 1, "size at " + player.Point + " points: " + Camera.main.orthographicSize);
            last = Camera.main.orthographicSize;
        }
        Assert.Equal(Values.instance.MaximumCameraSize, last);
    }

    [Fact]
    public void RestartReloadsTheSceneAndTheNextGameStarts()
    {
        PlayerHero player = Play();
        GameManager before = GameManager.instance;
        Strike(LiveAIs()[0], player);
        Do("click Restart", "wait 0.1");
        // Restart loads a new scene: a new GameManager instance, PlayerIndex back to -1 and the
        // main screen.
        Assert.NotSame(before, GameManager.instance);
        Assert.Equal(-1, Values.instance.PlayerIndex);
        Assert.Equal(UIScreenType.Main, Screen);

        player = Play();
        Assert.Equal(UIScreenType.Game, Screen);
        Assert.True(player.enabled && !player.isDead);
        // The next game starts with an enabled, living player and prints no error.
        Assert.DoesNotContain("[error]", Printed);
    }
}
