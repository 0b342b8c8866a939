// Stand-in for the Facebook SDK for Unity: initialisation, app activation, app links and app events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using StandIn;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result);

    public interface IAppLinkResult
    {
        string Url { get; }
    }

    class AppLinkResult : IAppLinkResult
    {
        public AppLinkResult(string url) { Url = url ?? string.Empty; }

        public string Url { get; private set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete = null)
        {
            if (!IsInitialized)
            {
                IsInitialized = true;
                Device.Print("facebook", "initialised");
            }
            if (onInitComplete != null) onInitComplete();
        }

        public static void ActivateApp()
        {
            Device.Print("facebook", "app activated");
        }

        /// <summary>The link the app was opened with, from GAME_APP_LINK.</summary>
        public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
        {
            FetchLink("app link", "GAME_APP_LINK", callback);
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            StringBuilder line = new StringBuilder("event ").Append(logEvent);
            if (valueToSum.HasValue) line.Append(", value ").Append(valueToSum.Value.ToString(CultureInfo.InvariantCulture));
            if (parameters != null && parameters.Count > 0)
            {
                line.Append(", parameters");
                string separator = " ";
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    line.Append(separator).Append(p.Key).Append('=').Append(Convert.ToString(p.Value, CultureInfo.InvariantCulture));
                    separator = ", ";
                }
            }
            // The event is only printed to the device output here; nothing is sent to Facebook.
            Device.Print("facebook", line.ToString());
        }

        public static class Mobile
        {
            /// <summary>The link of the ad that led to the install, from GAME_DEFERRED_APP_LINK.</summary>
            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
            {
                FetchLink("deferred app link", "GAME_DEFERRED_APP_LINK", callback);
            }
        }

        internal static void Reset()
        {
            IsInitialized = false;
        }

        static void FetchLink(string what, string variable, FacebookDelegate<IAppLinkResult> callback)
        {
            // The link comes from an environment variable in this stub, not from the link or ad
            // the app was really opened through.
            string url = Environment.GetEnvironmentVariable(variable);
            Device.Print("facebook", what + ": " + (string.IsNullOrEmpty(url) ? "none" : url));
            if (callback != null) callback(new AppLinkResult(url));
        }
    }
}
