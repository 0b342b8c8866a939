using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest
{
    [Fact]
    public void LaunchShowsTheMenuWithAIsRoamingBehindIt()
    {
        // The launch loads 30 names, 28 colours and the loading texts, counts one session, and
        // shows the main menu with squares already in the live pool.
        Assert.Equal(30, Values.instance.Names.Length);
        Assert.Equal(28, Values.instance.Colors.Count);
        Assert.Equal("Locating the arena...", LanguageHandler.language.loading.locating);
        Assert.Equal(1, UIScreenController.instance.SessionCount);
        Assert.Equal(UIScreenType.Main, UIScreenController.instance.CurrentScreenType);
        Assert.True(GameManager.instance.squarecikler.childCount > 0);

        Do("wait 1");
        // After a second, one AI is live for each slot but one, the slot the player will take.
        AIHero[] ais = LiveAIs();
        Assert.Equal(Values.instance.PlayerCount - 1, ais.Length);
        Vector3[] before = ais.Select(a => a.transform.position).ToArray();
        Do("wait 2");
        // Two seconds later at least one AI has moved. Each AI is compared with its own earlier
        // position by its index in the array.
        Assert.Contains(ais, a => a.transform.position != before[System.Array.IndexOf(ais, a)]);
    }

    [Fact]
    public void PlayLoadsThenSpawnsThePlayerAwayFromTheAIsAmongSeedSquares()
    {
        Text message = Object.FindObjectOfType<LoadingScreen>().text;
        Do("click Play", "wait 1");
        // One second in, the loading screen reads locating.
        Assert.Equal(UIScreenType.Loading, Screen);
        Assert.Equal(LanguageHandler.language.loading.locating, message.text);
        // At 2.5 seconds it reads joining, and the player has still not spawned.
        Do("wait 1.5");
        Assert.Equal(LanguageHandler.language.loading.joining, message.text);
        Assert.Equal(-1, Values.instance.PlayerIndex);

        // AIs near the spawn spot move away with their hammers on the same side.
        int moved = 0;
        // Steps one frame at a time until the player index is set. Any AI that moves more than one
        // unit in a frame counts as pushed from the spawn spot.
        while (Values.instance.PlayerIndex == -1)
        {
            AIHero[] ais = LiveAIs();
            Vector3[] at = ais.Select(a => a.transform.position).ToArray();
            Vector3[] swing = ais.Select(a => a.hammer.transform.position - a.transform.position).ToArray();
            Host.Step();
            for (int i = 0; i < ais.Length; i++)
                if ((ais[i].transform.position - at[i]).magnitude > 1)
                {
                    moved++;
                    // The hammer's offset from the body must change by less than its old length,
                    // so it stays on the same side.
                    Assert.True((ais[i].hammer.transform.position - ais[i].transform.position - swing[i]).magnitude < swing[i].magnitude);
                }
        }
        Assert.True(moved > 0);
        Do("wait 0.1");
        PlayerHero player = Player;
        Assert.Equal(UIScreenType.Game, Screen);
        Assert.True(player.enabled && !player.isDead);
        // The spawned player wears the selected colour and skin and shows the controls. Every live
        // AI is at least MinSpawnDistance away, and some square worth more than one point lies
        // within 12 units.
        Assert.Equal(Values.instance.Colors[Values.instance.SelectedColorIndex], player.Color);
        Assert.Same(SkinHandler.instance.GetPlayerSkin(), player.body.sprite);
        Assert.True(Object.FindObjectOfType<GameScreenController>().Controllers.activeSelf);
        Assert.All(LiveAIs(), ai => Assert.True((ai.transform.position - player.transform.position).magnitude >= Values.instance.MinSpawnDistance));
        Assert.Contains(LiveSquares(), s => s.point > 1 && (s.transform.position - player.transform.position).magnitude < 12);
    }

    [Fact]
    public void TheRightStickSteersThePlayerAndSwingsItsHammerWithTheCameraFollowing()
    {
        PlayerHero player = Play();
        Vector3 start = player.transform.position;
        // A full right drag for a second moves the player more than 3 units right. Its y stays the
        // same to three decimals, the hammer's velocity points right, and the camera's x follows
        // the player.
        Do("drag RightStick 100 0", "wait 1");
        Assert.True(player.transform.position.x > start.x + 3);
        Assert.Equal(start.y, player.transform.position.y, 3);
        Assert.True(player.hammer.rigidbody.velocity.x > 0);
        Assert.Equal(player.transform.position.x, Camera.main.transform.position.x, 3);

        // Releasing the stick stops the player, so half a second later it has not moved.
        Do("release");
        Vector3 stop = player.transform.position;
        Do("wait 0.5");
        Assert.Equal(stop, player.transform.position);

        // Finger 1 takes the stick after finger 0 has lifted, so its touch is the first in the list.
        AnalogController stick = Object.FindObjectsOfType<AnalogController>().First(s => s.name == "RightStick");
        // The touch list is set by hand so that index 0 holds finger 1. The drag to (0, 100) then
        // steers the player upward by more than 3 units in a second.
        PointerEventData data = new PointerEventData { pointerId = 1, pointerEnter = stick.gameObject };
        Input.touchList.Add(new Touch { fingerId = 1 });
        stick.OnBeginDrag(data);
        Input.touchList[0] = new Touch { fingerId = 1, position = new Vector2(0, 100) };
        stick.OnDrag(data);
        Do("wait 1");
        Assert.True(player.transform.position.y > stop.y + 3);
    }

    [Fact]
    public void TouchingASquareAddsItsPointsAndGrowsTheHammerWhichThenShrinks()
    {
        PlayerHero player = Play();
        // Takes the active square with the most points so that the gain is as large as possible.
        Squarecik square = LiveSquares().Where(s => s.gameObject.activeInHierarchy).OrderByDescending(s => s.point).First();
        int points = player.Point;
        float scale = player.hammer.transform.localScale.x;

        // Putting the square on the player and stepping once adds its points, sends it to the
        // waiting pool and enlarges the hammer.
        square.transform.position = player.transform.position;
        Host.Step();
        Assert.Equal(points + square.point, player.Point);
        Assert.Same(GameManager.instance.waitingSquarecikler, square.transform.parent);
        float grown = player.hammer.transform.localScale.x;
        Assert.True(grown > scale);

        // Two seconds later the hammer's scale has dropped below its grown size.
        Do("wait 2");
        Assert.True(player.hammer.transform.localScale.x < grown);
    }

    [Fact]
    public void StrikingAnAIKnocksItOutDropsItsPointsAsSquaresAndItRespawns()
    {
        PlayerHero player = Play();
        AIHero victim = LiveAIs()[0];
        // The victim's slot index is kept so the respawned hero can be found in the same place.
        int index = System.Array.IndexOf(GameManager.instance.heroes, victim);
        int points = victim.Point;
        Squarecik[] before = LiveSquares();

        // The knockout counts one kill. The squares new to the live pool add up to exactly the
        // victim's points.
        Strike(player, victim);
        Assert.Equal(1, player.Kill);
        Assert.Equal(points, LiveSquares().Except(before).Sum(s => s.point));

        // The slot now holds a live hero whose session began on this frame, and the number of live
        // AIs is back to full.
        Hero respawned = GameManager.instance.heroes[index];
        Assert.True(respawned != null && respawned.enabled && !respawned.isDead);
        Assert.Equal(Time.time, respawned.sessionTime);
        Assert.Equal(Values.instance.PlayerCount - 1, LiveAIs().Length);
    }

    [Fact]
    public void TheLeaderboardListsTheTopThreeAndThePlayerRowBelowInOrange()
    {
        PlayerHero player = Play();
        ScoreUIController board = GameManager.instance.scoreUI;
        // The top three are ranked by points. Each row reads rank, dot and name, in white at size
        // 36.
        Hero[] top = GameManager.instance.heroes.OrderByDescending(h => h.Point).Take(3).ToArray();

        for (int i = 0; i < 3; i++)
        {
            Assert.Equal((i + 1) + "." + top[i].HeroName, board.ranks[i].nameText.text);
            Assert.Equal(top[i].Point.ToString(), board.ranks[i].scoreText.text);
            Assert.Equal(Color.white, board.ranks[i].nameText.color);
            Assert.Equal(36, board.ranks[i].nameText.fontSize);
        }
        // The player ranks below third, so it gets its own row in orange 255, 199, 77 with its
        // score at size 48.
        int rank = ScoreManager.instance.LastRank;
        Assert.True(rank > 3);
        Assert.Equal(rank + "." + player.HeroName, board.playerInfo.nameText.text);
        Assert.Equal((Color)new Color32(255, 199, 77, 255), board.playerInfo.nameText.color);
        Assert.Equal(48, board.playerInfo.scoreText.fontSize);
        // Only the leading hero shows its second addon.
        Assert.True(top[0].addonTwo.activeSelf);
        Assert.Equal(1, GameManager.instance.heroes.Count(h => h.addonTwo.activeSelf));
    }

    [Fact]
    public void GameOverStoresTheScoresSendsTheBestAndMenuLeadsToANewGame()
    {
        // Signing in first means the best score can be sent when the game ends.
        Do("click Leaderboard", "answer Sign in");
        PlayerHero player = Play();
        Strike(player, LiveAIs()[0]);
        // The rank is read after the player's kill and is later expected as the best rank.
        int rank = ScoreManager.instance.LastRank;
        // Large squares just off screen, side by side in the live pool, all go back to waiting.
        Squarecik[] large = LiveSquares().Take(3).ToArray();
        for (int i = 0; i < large.Length; i++)
        {
            large[i].Initialize(4, 0.25f, Color.white);
            large[i].transform.position = FollowingCamera.instance.GetPositionAt2D() + new Vector3(i, 10, 0);
        }
        // An AI knocks the player out, which ends the game. The three large squares must all be
        // back in the waiting pool by then.
        Strike(LiveAIs()[0], player);
        Assert.All(large, s => Assert.Same(GameManager.instance.waitingSquarecikler, s.transform.parent));

        Assert.True(player.isDead);
        Assert.Equal(-1, Values.instance.PlayerIndex);
        Assert.Contains("[sound] GameOver", Printed);
        Assert.Equal(UIScreenType.GameOver, Screen);
        // The player's points become both the last score and the high score. The best rank, the
        // single kill and the leaderboard send are recorded, and the controls are hidden.
        Assert.Equal(player.Point, ScoreManager.instance.LastScore);
        Assert.Equal(player.Point, ScoreManager.instance.Highscore);
        Assert.Equal(rank, ScoreManager.instance.BestRank);
        Assert.Equal(1, ScoreManager.instance.LastKill);
        Assert.Contains("[leaderboard] score " + player.Point + " sent to " + SocialPlatformsManager.instance.scoreLeaderboardID, Printed);
        Assert.False(Object.FindObjectOfType<GameScreenController>().Controllers.activeSelf);
        // A moment later the screenshot file exists and the texture with the logo is set.
        Do("wait 0.1");
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(DataFolder, "screenshot.png")));
        Assert.NotNull(CaptureScreenshot.instance.screenshotWithLogoTexture);

        // Menu returns to the main screen, and a new game spawns a live player again.
        Do("click Menu");
        Assert.Equal(UIScreenType.Main, Screen);
        Play();
        Assert.Equal(UIScreenType.Game, Screen);
        Assert.True(Player.enabled && !Player.isDead);
    }

    [Fact]
    public void PauseShowsThePauseScreenAndResumeReturnsToTheGame()
    {
        Play();
        // Pause switches to the pause screen, and Resume goes back to the game.
        Do("click Pause");
        Assert.Equal(UIScreenType.Pause, Screen);
        Do("click Resume");
        Assert.Equal(UIScreenType.Game, Screen);
    }
}
