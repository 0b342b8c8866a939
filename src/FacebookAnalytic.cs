/*
 * Starts the Facebook SDK when the object wakes and again whenever the app resumes, then reports
 * app activation and checks for app links, sending any link it finds to GameAnalytics as a design
 * event. The initCalled flag marks an FB.Init that is still running, so a resume during that time
 * does not start a second one. LogEvent passes custom events straight to the SDK.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class FacebookAnalytic : MonoBehaviour
{
    bool initCalled;

    private void Awake()
    {
        if (FB.IsInitialized)
            ActivateFacebook();
        else
        {
            // Set before calling Init so that OnApplicationPause skips its own Init while this one
            // is still pending.
            initCalled = true;
            FB.Init(() =>
            {
                ActivateFacebook();
                initCalled = false;
            });
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        // Acts only when the app resumes, not when it pauses.
        if(!pauseStatus)
        {
            if (FB.IsInitialized)
                ActivateFacebook();
            else if (!initCalled)
            {
                initCalled = true;
                FB.Init(() =>
                {
                    ActivateFacebook();
                    initCalled = false;
                });
            }
        }
    }

    private void ActivateFacebook()
    {
        FB.ActivateApp();
        // Both link lookups report back asynchronously to the callbacks below.
        FB.GetAppLink(GetAppLinkCallback);
        FB.Mobile.FetchDeferredAppLinkData(DeepLinkCallback);

    }

    public void LogEvent(string eventName, float? valToSum = null, Dictionary<string, object> parameters = null)
    {
        FB.LogAppEvent(eventName, valToSum, parameters);
    }

    void DeepLinkCallback(IAppLinkResult result)
    {
        // Only a non-empty URL counts as a link.
        if (!string.IsNullOrEmpty(result.Url))
        {
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("FromDeepLink");
        }
    }
    void GetAppLinkCallback(IAppLinkResult result)
    {
        if (!string.IsNullOrEmpty(result.Url))
        {
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("GetLinkCallback");
        }
    }

}
