using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
    /// <summary>
    /// This store link is expected at the end of the share texts checked here.
    /// </summary>
    const string Store = "http://play.google.com/store/apps/details?id=com.example.arena";

    string Since(int mark) { return Printed.Substring(mark); }

    /// <summary>
    /// Counts the lines that start with the given part, compared by ordinal so culture plays no
    /// role. For the text "[x] a", "b", "[x] c" on three lines and the part "[x]", it gives 2.
    /// </summary>
    static int Count(string text, string part)
    {
        return text.Split('\n').Count(line => line.StartsWith(part, StringComparison.Ordinal));
    }

    /// <summary>The app goes to the background for the given time (its pause time set back) and returns.</summary>
    void StayAway(double seconds)
    {
        // pauseTime is private, so it is reached by reflection.
        FieldInfo pauseTime = typeof(UIScreenController).GetField("pauseTime", BindingFlags.Instance | BindingFlags.NonPublic);
        Do("pause");
        // Subtracting the stay makes resume see that much time away without waiting for it: a
        // pause at time t with 60 passed is stored as t minus 60 seconds.
        pauseTime.SetValue(UIScreenController.instance, (DateTime)pauseTime.GetValue(UIScreenController.instance) - TimeSpan.FromSeconds(seconds));
        Do("resume");
    }

    [Fact]
    public void ABackgroundStayOfAMinuteStartsANewSession()
    {
        int activated = Count(Printed, "[facebook] app activated");
        // A quick pause and resume activates Facebook once more but stays in the same session.
        Do("pause", "resume");
        Assert.Equal(1, UIScreenController.instance.SessionCount);
        Assert.Equal(activated + 1, Count(Printed, "[facebook] app activated"));

        // The session boundary is a minute: 59 seconds away keeps session 1, and 60 seconds makes
        // session 2.
        StayAway(59);
        Assert.Equal(1, UIScreenController.instance.SessionCount);
        StayAway(60);
        Assert.Equal(2, UIScreenController.instance.SessionCount);
    }

    [Fact]
    public void RatingOpensTheStorePageAndIsKept()
    {
        Do("click Rate");
        Assert.Contains("[dialog] Rate the game: If you enjoy playing, please take a moment to rate it. [Rate now] [No, thanks] [Later]", Printed);
        int mark = Printed.Length;
        // Rate now opens the store's market page and reports the yes event.
        Do("answer Rate now");
        Assert.Contains("[url] market://details?id=com.example.arena", Since(mark));
        Assert.Contains("[analytics] RateMyApp_PopupRate_Yes", Since(mark));

        Do("wait 0.1");
        // The relaunch finds the popup marked as shown.
        Relaunch();
        Assert.Equal(RatePopup.RatePopupStatus.Showed, RatePopup.instance.RateStatus);
    }

    [Fact]
    public void NoThanksIgnoresTheRatingAndLaterRemindsFromThisSession()
    {
        // No, thanks marks the rating as ignored and opens no page.
        Do("click Rate", "answer No, thanks");
        Assert.Equal(RatePopup.RatePopupStatus.Ignore, RatePopup.instance.RateStatus);
        Assert.DoesNotContain("[url]", Printed);

        Do("wait 0.1");
        Relaunch();
        // The relaunch reads one rating session. Choosing Later then sets Remind and counts a
        // second session.
        Assert.Equal(1, RatePopup.instance.RateSessionCount);
        // The date is read before and after the answer, so the stored remind date still matches if
        // midnight passes in between.
        string before = DateTime.Now.ToString("M/d/yyyy");
        Do("click Rate", "answer Later");
        string after = DateTime.Now.ToString("M/d/yyyy");
        Assert.Equal(RatePopup.RatePopupStatus.Remind, RatePopup.instance.RateStatus);
        Assert.Equal(2, RatePopup.instance.RateSessionCount);
        Assert.Contains(PlayerPrefs.GetString("RemindDate"), new[] { before, after });
        Assert.DoesNotContain("[url]", Printed);
    }

    [Fact]
    public void ShareButtonsShareTextsAndTheGameOverPictures()
    {
        // The game share and the last-score share are plain text. The high-score share sends a
        // picture.
        Do("click ShareGame", "click ShareLastScore", "click ShareHighscore", "wait 0.1");
        Assert.Contains("[share] sheet \"Select ...\": type text/plain, text \"Come and play with me! " + Store + "\"", Printed);
        Assert.Contains("[share] sheet \"Share your score\": I just scored 0 points! " + Store + "\n", Printed);
        // The preloader must be shown before the picture share and hidden after it.
        int shown = Printed.IndexOf("[preloader] shown: Sharing - Please wait...");
        int shared = Printed.IndexOf("[share] sheet \"Share your score\": My best score is 0 points! " + Store + " (720x1280 picture)");
        Assert.InRange(shown, 0, shared);
        Assert.True(Printed.IndexOf("[preloader] hidden") > shared);

        // Losing a game gives a last score and a screenshot to share.
        Strike(LiveAIs()[0], Play());
        Do("wait 0.1", "click ShareScreenshot", "wait 0.1");
        Assert.Contains("[share] sheet \"Select ...\": type image/png, text \"Hey! I scored " + ScoreManager.instance.LastScore
            + " in #Arena! It was awesome! " + Store + "\", file " + Path.Combine(DataFolder, "screenshot.png") + " (", Printed);

        ShareScreenshotPopup popup = UnityEngine.Object.FindObjectOfType<ShareScreenshotPopup>();
        // The popup shows the very texture the capture made.
        Do("click Share");
        Assert.True(popup.animatorInfo.isShowed);
        Assert.Same(CaptureScreenshot.instance.screenshotWithLogoTexture, popup.screenshot.sprite.texture);
        // The Instagram share has printed by 1.9 seconds while the popup is still open, and the
        // popup has closed by 2.1.
        Do("click PopupInstagram", "wait 1.9");
        Assert.Contains("[share] Instagram: Look at my game! " + Store + " (720x1280 picture)", Printed);
        Assert.True(popup.animatorInfo.isShowed);
        Do("wait 0.2");
        Assert.False(popup.animatorInfo.isShowed);
    }

    [Fact]
    public void WithoutAScreenshotNothingIsSharedAndTheShareGivesUpAfterFiveSeconds()
    {
        ShareScreenshotPopup popup = UnityEngine.Object.FindObjectOfType<ShareScreenshotPopup>();
        string file = Path.Combine(DataFolder, "screenshot.png");
        Strike(LiveAIs()[0], Play());
        Do("wait 0.1");
        // With both the texture and the file removed, none of the popup's share buttons shares
        // anything, and the popup stays open.
        CaptureScreenshot.instance.screenshotWithLogoTexture = null;
        File.Delete(file);
        Do("click Share", "click PopupFacebook", "click PopupTwitter", "click PopupInstagram", "wait 2.1");
        Assert.True(popup.animatorInfo.isShowed);
        Assert.DoesNotContain("[share]", Printed);

        // A file that appears after 5.1 seconds is not picked up, because the share has already
        // given up.
        Do("click ShareScreenshot", "wait 5.1");
        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
        Do("wait 1");
        Assert.DoesNotContain("[share]", Printed);

        File.Delete(file);
        // A file that appears at 4.9 seconds is picked up. Exactly one image share is printed,
        // with the file's size of 3 bytes.
        Do("click ShareScreenshot", "wait 4.9");
        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
        Do("wait 0.1");
        Assert.Equal(1, Count(Printed, "[share] sheet \"Select ...\": type image/png"));
        Assert.Contains("file " + file + " (3 bytes)", Printed);
    }

    [Fact]
    public void TheLogoIsBlendedIntoTheSharedPictureCorner()
    {
        Strike(LiveAIs()[0], Play());
        Do("wait 0.1");
        Texture2D shot = CaptureScreenshot.instance.screenshotWithLogoTexture;
        // Sizes scale from a 1080-wide reference. At width 720 the ratio is 0.667, giving padding
        // (int)13.3 = 13 and logo (int)42.7 = 42.
        float ratio = UnityEngine.Screen.width / 1080f;
        int padding = (int)(20 * ratio), logo = (int)(64 * ratio);
        Color32 orange = new Color32(255, 153, 0, 255), blank = new Color32(0, 0, 0, 255);

        Assert.Equal(UnityEngine.Screen.width, shot.width);
        // Points inside the logo square are orange. The corner, the padding edge and a point 2
        // pixels past the logo's right side remain black.
        Assert.Equal(orange, (Color32)shot.GetPixel(padding + logo / 2, padding + logo / 2));
        Assert.Equal(orange, (Color32)shot.GetPixel(padding + logo / 4, padding + 3 * logo / 4));
        Assert.Equal(blank, (Color32)shot.GetPixel(padding / 2, padding / 2));
        Assert.Equal(blank, (Color32)shot.GetPixel(padding, padding));
        Assert.Equal(blank, (Color32)shot.GetPixel(padding + logo + 2, padding + logo / 2));
        // The controls are shown again after the capture.
        Assert.True(CaptureScreenshot.instance.controller.activeSelf);
    }

    [Fact]
    public void TheFacebookPageFallsBackToTheWebUnlessTheAppWasLeft()
    {
        const string App = "[url] fb://page/YOUR_FACEBOOK_PAGE_ID", Web = "[url] https://www.facebook.com/example-studio-page";
        // The app link is tried first, and a second click during the wait adds nothing. The web
        // page follows only after between 0.7 and 1 second.
        Do("pause", "resume", "click Facebook", "click Facebook", "wait 0.7");
        Assert.Equal(1, Count(Printed, App));
        Assert.DoesNotContain(Web, Printed);
        Do("wait 0.3");
        Assert.Equal(1, Count(Printed, Web));

        // Leaving the app and coming back within that wait cancels the web fallback. Twitter opens
        // its site.
        Do("click Facebook", "pause", "resume", "wait 1", "click Twitter");
        Assert.Equal(2, Count(Printed, App));
        Assert.Equal(1, Count(Printed, Web));
        Assert.Contains("[url] https://twitter.com/", Printed);
    }

    [Fact]
    public void TheLeaderboardSignsInThenSendsTheBestsBeforeShowing()
    {
        Strike(LiveAIs()[0], Play());
        // Cancelling the sign-in means neither the score nor the achievement is sent.
        Do("wait 0.1", "click OverLeaderboard", "answer Cancel", "click Menu", "click ReportProgress");
        Assert.Contains("[leaderboard] sign-in cancelled", Printed);
        Assert.DoesNotContain("[leaderboard] score", Printed);
        Assert.DoesNotContain("[leaderboard] achievement", Printed);

        int mark = Printed.Length;
        // After signing in, the high score and the best time are sent before the board is shown.
        // The time is rounded up, so 12.3 is sent as 13. Only one sign-in dialog appears.
        Do("click Leaderboard", "answer Sign in", "click ReportProgress", "click Achievements");
        string after = Since(mark);
        int board = after.IndexOf("[leaderboard] board ");
        Assert.InRange(after.IndexOf("[leaderboard] score " + ScoreManager.instance.Highscore + " sent to YOUR_SCORE_LEADERBOARD_ID"), 0, board);
        Assert.InRange(after.IndexOf("[leaderboard] score " + Mathf.CeilToInt(ScoreManager.instance.BestListTime) + " sent to YOUR_TIME_LEADERBOARD_ID"), 0, board);
        Assert.Contains("[leaderboard] board YOUR_SCORE_LEADERBOARD_ID: best " + ScoreManager.instance.Highscore, after);
        Assert.Contains("[leaderboard] achievement achievement_first_knockout: unlocked", after);
        Assert.Equal(1, Count(after, "[dialog] Sign in"));
    }

    [Fact]
    public void TheSignInStateIsRememberedWhenTheAppLeaves()
    {
        // After a sign-in, the next launch asks to sign in again.
        Do("click Leaderboard", "answer Sign in", "pause", "resume", "wait 0.1");
        int mark = Printed.Length;
        Relaunch();
        Assert.Contains("[dialog] Sign in", Since(mark));

        // After a cancel, the next launch does not ask.
        Do("answer Cancel", "pause", "resume", "wait 0.1");
        mark = Printed.Length;
        Relaunch();
        Assert.DoesNotContain("[dialog] Sign in", Since(mark));
    }

    [Fact]
    public void NotificationsAreLoggedAndOpeningOneIsReported()
    {
        Assert.Contains("[notification] push notifications started", Printed);
        // A received notification is logged with its display type, and opening it is reported
        // once.
        Do("notify Double points today", "open-notification");
        Assert.Contains("[log] GameControllerExample:HandleNotificationReceived: Double points today", Printed);
        Assert.Contains("[log] displayType: Notification", Printed);
        Assert.Equal(1, Count(Printed, "[analytics] ApplicationOpenedWithNotification"));
    }

    [Fact]
    public void FacebookActivatesAndReportsAppLinks()
    {
        // The launch initialises and activates Facebook. LogEvent sends menu_opened, and with no
        // links set nothing is reported as a link.
        Do("click LogEvent");
        Assert.Contains("[facebook] initialised", Printed);
        Assert.Contains("[facebook] app activated", Printed);
        Assert.Contains("[facebook] event menu_opened", Printed);
        Assert.DoesNotContain("[analytics] GetLinkCallback", Printed);
        Assert.DoesNotContain("[analytics] FromDeepLink", Printed);

        // Both link variables are cleared in finally, so later tests start without them.
        Environment.SetEnvironmentVariable("GAME_APP_LINK", "https://fb.me/arena-invite");
        Environment.SetEnvironmentVariable("GAME_DEFERRED_APP_LINK", "https://fb.me/arena-ad");
        try
        {
            Relaunch();
            Do("pause", "resume");
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_APP_LINK", null);
            Environment.SetEnvironmentVariable("GAME_DEFERRED_APP_LINK", null);
        }
        // After the relaunch and a resume, each link report appears twice.
        Assert.Equal(2, Count(Printed, "[analytics] GetLinkCallback"));
        Assert.Equal(2, Count(Printed, "[analytics] FromDeepLink"));
    }

    [Fact]
    public void EventButtonsRaiseTheirEventsWithTheirSounds()
    {
        List<string> heard = new List<string>();
        EventManager.CoinEvent coin = c => heard.Add("coin " + c);
        EventManager.ScoreEvent added = s => heard.Add("score " + s), updated = s => heard.Add("updated " + s);
        EventManager.WatchAdResultEvent ad = (tag, success) => heard.Add(tag + " " + success);
        EventManager.ReviveEvent revive = () => heard.Add("revive");
        // The handlers are removed again in finally, even if a click throws.
        EventManager.OnCoinAdded += coin;
        EventManager.OnScoreAdded += added;
        EventManager.OnScoreUpdated += updated;
        EventManager.OnWatchAdEnded += ad;
        EventManager.OnRevive += revive;
        int mark = Printed.Length;
        try
        {
            Do("click AddCoin", "click RewardedCoin", "click AddScore", "click UpdateScore", "click WatchAd", "click Revive", "click BuyItem");
        }
        finally
        {
            EventManager.OnCoinAdded -= coin;
            EventManager.OnScoreAdded -= added;
            EventManager.OnScoreUpdated -= updated;
            EventManager.OnWatchAdEnded -= ad;
            EventManager.OnRevive -= revive;
        }
        // Each button raises its own event once with its value: coins 10 and 50, score 1, update
        // 100, a successful reward ad and a revive. BuyItem raises none of these, but it opens the
        // item screen.
        Assert.Equal(new[] { "coin 10", "coin 50", "score 1", "updated 100", "reward True", "revive" }, heard);
        // Only four sounds play, in click order.
        Assert.Equal(new[] { "Coin", "EarnCoin", "Score", "Score" },
            Since(mark).Split('\n').Where(l => l.StartsWith("[sound] ")).Select(l => l.Substring(8)));
        Assert.Equal(UIScreenType.Item, UIScreenController.instance.CurrentScreenType);

        GameManager before = GameManager.instance;
        // Reload builds a new GameManager and returns to the main menu with no errors.
        Do("click Reload", "wait 0.1");
        Assert.NotSame(before, GameManager.instance);
        Assert.Equal(UIScreenType.Main, UIScreenController.instance.CurrentScreenType);
        Assert.DoesNotContain("[error]", Printed);
    }

    [Fact]
    public void OnlyDirectionsZeroToFiveReachListeners()
    {
        // This click happens before the listener is added, so it is not heard.
        Do("click Direction0");
        List<int> heard = new List<int>();
        UIEventManager.DirectionButtonClickEvent listener = heard.Add;
        UIEventManager.OnDirectionButtonClick += listener;
        try
        {
            Do(Enumerable.Range(0, 7).Select(i => "click Direction" + i).ToArray());
            UnityEngine.Object.FindObjectOfType<UIEventManager>().ClickDirectionButton(-1);
        }
        finally
        {
            UIEventManager.OnDirectionButtonClick -= listener;
        }
        // Clicks 0 to 6 and the direct call with -1 reach the listener only for 0 to 5, without
        // any error.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, heard);
        Assert.DoesNotContain("[error]", Printed);
    }
}
