// Stand-in for the Google Play Games plugin: activating it makes its platform the one Social uses.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : LocalPlatform
    {
        static PlayGamesPlatform instance;

        public static bool DebugLogEnabled { get; set; }

        /// <summary>The same instance every time, so sign-in and scores survive scene reloads.</summary>
        public static PlayGamesPlatform Activate()
        {
            if (instance == null) instance = new PlayGamesPlatform();
            Social.Active = instance;
            instance.Trace("activated");
            return instance;
        }

        internal static void Forget()
        {
            instance = null;
            DebugLogEnabled = false;
        }

        protected override void Trace(string text)
        {
            if (DebugLogEnabled) Debug.Log("PlayGamesPlatform: " + text);
        }
    }
}
