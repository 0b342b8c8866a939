// Stand-in for Unity's Social API (UnityEngine.Social) with a local leaderboard and achievement platform.
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get { return active ?? (active = new LocalPlatform()); }
            set { active = value; }
        }

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }

        public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }

        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }

        /// <summary>Back to a fresh local platform: signed out, no scores, no achievements.</summary>
        internal static void Reset()
        {
            active = null;
            GooglePlayGames.PlayGamesPlatform.Forget();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// Only sign-in is modelled here; Unity's ILocalUser also carries profile members such as
    /// userName and id, and a friends list.
    /// </summary>
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    /// <summary>
    /// This stub has none of Unity's loading and creation methods, such as LoadScores and
    /// CreateLeaderboard.
    /// </summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportScore(long score, string board, Action<bool> callback);

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ShowLeaderboardUI();

        void ShowAchievementsUI();
    }

    /// <summary>Keeps each board's best score and each achievement's progress on the device.</summary>
    public class LocalPlatform : ISocialPlatform
    {
        class User : ILocalUser
        {
            readonly LocalPlatform platform;

            public User(LocalPlatform platform) { this.platform = platform; }

            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                if (authenticated)
                {
                    if (callback != null) callback(true);
                    return;
                }
                // Sign-in waits for an answer to a dialog in this stub, whereas Unity's local
                // platform signs in at once and reports success.
                Device.Ask("Sign in", "Sign in to see the leaderboards?", new[] { "Sign in", "Cancel" }, answer =>
                {
                    authenticated = answer == "Sign in";
                    Device.Print("leaderboard", authenticated ? "signed in" : "sign-in cancelled");
                    platform.Trace("sign-in " + (authenticated ? "succeeded" : "cancelled"));
                    if (callback != null) callback(authenticated);
                });
            }
        }

        readonly User user;
        readonly SortedDictionary<string, long> bestScores = new SortedDictionary<string, long>(StringComparer.Ordinal);
        readonly SortedDictionary<string, double> achievements = new SortedDictionary<string, double>(StringComparer.Ordinal);

        public LocalPlatform() { user = new User(this); }

        public ILocalUser localUser { get { return user; } }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool sent = user.authenticated && !string.IsNullOrEmpty(board);
            long best;
            // A score that is no better than the board's best changes nothing a person sees.
            if (sent && (!bestScores.TryGetValue(board, out best) || score > best))
            {
                bestScores[board] = score;
                Device.Print("leaderboard", "score " + score + " sent to " + board);
                Trace("score " + score + " for board " + board + " sent");
            }
            if (!sent) Trace("score " + score + " for board " + (board ?? "(none)") + " not sent");
            if (callback != null) callback(sent);
        }

        /// <summary>Progress is a percentage; reaching 100 unlocks the achievement.</summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool sent = user.authenticated && !string.IsNullOrEmpty(achievementID);
            if (sent)
            {
                double before;
                achievements.TryGetValue(achievementID, out before);
                achievements[achievementID] = Math.Max(before, progress);
                if (before < 100 && progress >= 100) Device.Print("leaderboard", "achievement unlocked: " + achievementID);
            }
            Trace("progress " + progress + " for achievement " + (achievementID ?? "(none)") + (sent ? " sent" : " not sent"));
            if (callback != null) callback(sent);
        }

        public void ShowLeaderboardUI()
        {
            if (!user.authenticated) return;
            if (bestScores.Count == 0) Device.Print("leaderboard", "leaderboards: no scores yet");
            foreach (KeyValuePair<string, long> board in bestScores)
                Device.Print("leaderboard", "board " + board.Key + ": best " + board.Value);
        }

        public void ShowAchievementsUI()
        {
            if (!user.authenticated) return;
            if (achievements.Count == 0) Device.Print("leaderboard", "achievements: none yet");
            foreach (KeyValuePair<string, double> a in achievements)
                Device.Print("leaderboard", "achievement " + a.Key + ": " + (a.Value >= 100 ? "unlocked" : Math.Floor(a.Value) + "%"));
        }

        /// <summary>The platform's own diagnostic log; silent here.</summary>
        protected virtual void Trace(string text) { }
    }
}
