/*
 * Starts the OneSignal push SDK when the component starts, with logging off and notifications
 * displayed even while the app is in focus. Each received notification is logged and its body is
 * stored in a static field. Opened notifications are reported to GameAnalytics as a design event.
 */
using System.Collections.Generic;
using UnityEngine;


public class NotificationHandler : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// Reset to null in Start; each received notification overwrites it.
    /// </summary>
    private static string extraMessage;

    #endregion Fields

    #region Methods

    void Start()
    {
        extraMessage = null;

        OneSignal.SetLogLevel(OneSignal.LOG_LEVEL.NONE, OneSignal.LOG_LEVEL.NONE);

        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER")
        .HandleNotificationReceived(HandleNotificationReceived)
        .HandleNotificationOpened(HandleNotificationOpened)
        .InFocusDisplaying(OneSignal.OSInFocusDisplayOption.Notification)
        .EndInit();
    }

    private static void HandleNotificationReceived(OSNotification notification)
    {
        OSNotificationPayload payload = notification.payload;
        string message = payload.body;

        print("GameControllerExample:HandleNotificationReceived: " + message);
        print("displayType: " + notification.displayType);

        extraMessage = "Notification received with text: " + message;

        // Null when the notification carries no custom data. It is serialized to JSON only for the
        // log line.
        Dictionary<string, object> additionalData = payload.additionalData;
        if (additionalData != null)
        {
            UnityEngine.Debug.Log("[HandleNotificationReceived] message " + message + ", additionalData: " + OneSignalPush.MiniJSON.Json.Serialize(additionalData));
        }
        else
        {
            UnityEngine.Debug.Log("[HandleNotificationReceived] Additional Data == null");
        }
    }

    public static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("ApplicationOpenedWithNotification");
    }

    #endregion Methods
}
