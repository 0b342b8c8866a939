// Stand-in for the OneSignal push notification SDK: notifications come from the device commands notify and open-notification.
using System;
using System.Collections.Generic;
using StandIn;

public class OSNotificationPayload
{
    public string body;
    public Dictionary<string, object> additionalData;
}

public class OSNotification
{
    public enum DisplayType { Notification, InAppAlert, None }

    public OSNotificationPayload payload;
    public DisplayType displayType;
}

public class OSNotificationOpenedResult
{
    public OSNotification notification;
}

public class OneSignal
{
    public enum LOG_LEVEL { NONE }

    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationReceived(OSNotification notification);

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public class UnityBuilder
    {
        internal NotificationReceived received;
        internal NotificationOpened opened;
        internal OSInFocusDisplayOption inFocus = OSInFocusDisplayOption.InAppAlert;

        public UnityBuilder HandleNotificationReceived(NotificationReceived handler) { received = handler; return this; }

        public UnityBuilder HandleNotificationOpened(NotificationOpened handler) { opened = handler; return this; }

        public UnityBuilder InFocusDisplaying(OSInFocusDisplayOption display) { inFocus = display; return this; }

        public void EndInit() { Start(this); }
    }

    static UnityBuilder settings;
    static OSNotification last;

    /// <summary>
    /// Both levels are ignored in this stub, while the OneSignal SDK sets its logging from them.
    /// </summary>
    public static void SetLogLevel(LOG_LEVEL logLevel, LOG_LEVEL visualLevel) { }

    public static UnityBuilder StartInit(string appID, string googleProjectNumber = null)
    {
        // The app id and project number are ignored in this stub, so nothing registers with
        // OneSignal; notifications arrive only through the device's notify command.
        return new UnityBuilder();
    }

    static void Start(UnityBuilder builder)
    {
        settings = builder;
        // Removing first keeps a single subscription however often the game initialises.
        Device.OnNotify -= Receive;
        Device.OnNotify += Receive;
        Device.OnOpenNotification -= Open;
        Device.OnOpenNotification += Open;
        Device.Print("notification", "push notifications started");
    }

    static void Receive(string text)
    {
        OSNotification.DisplayType shown = (OSNotification.DisplayType)Enum.Parse(typeof(OSNotification.DisplayType), settings.inFocus.ToString());
        OSNotification notification = new OSNotification
        {
            payload = new OSNotificationPayload { body = text },
            displayType = shown,
        };
        last = notification;
        Device.Print("notification", "received: " + text);
        if (shown == OSNotification.DisplayType.Notification) Device.Print("notification", "shown in the notification bar: " + text);
        if (settings.received != null) settings.received(notification);
    }

    static void Open()
    {
        if (last == null)
        {
            Device.Print("notification", "nothing to open");
            return;
        }
        OSNotification notification = last;
        last = null;
        Device.Print("notification", "opened: " + notification.payload.body);
        if (settings.opened != null) settings.opened(new OSNotificationOpenedResult { notification = notification });
    }

    internal static void Reset()
    {
        Device.OnNotify -= Receive;
        Device.OnOpenNotification -= Open;
        settings = null;
        last = null;
    }
}

namespace OneSignalPush.MiniJSON
{
    /// <summary>Writes dictionaries, lists, strings, numbers, booleans and null as JSON.</summary>
    public static class Json
    {
        public static string Serialize(object obj) { return System.Text.Json.JsonSerializer.Serialize(obj); }
    }
}
