// Stand-in for the OneSignal push notification SDK: notifications come from the device commands notify and open-notification.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using StandIn;

public class OSNotificationPayload
{
    public string title;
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
    public enum LOG_LEVEL { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }

    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationReceived(OSNotification notification);

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public class UnityBuilder
    {
        internal string appId;
        internal NotificationReceived received;
        internal NotificationOpened opened;
        internal OSInFocusDisplayOption inFocus = OSInFocusDisplayOption.InAppAlert;

        public UnityBuilder HandleNotificationReceived(NotificationReceived handler) { received = handler; return this; }

        public UnityBuilder HandleNotificationOpened(NotificationOpened handler) { opened = handler; return this; }

        public UnityBuilder InFocusDisplaying(OSInFocusDisplayOption display) { inFocus = display; return this; }

        public void EndInit() { Start(this); }
    }

    static LOG_LEVEL logLevel = LOG_LEVEL.WARN;
    static UnityBuilder settings;
    static OSNotification last;

    /// <summary>logLevel decides which of the SDK's own log lines reach the console.</summary>
    public static void SetLogLevel(LOG_LEVEL logLevel, LOG_LEVEL visualLevel)
    {
        OneSignal.logLevel = logLevel;
    }

    public static UnityBuilder StartInit(string appID, string googleProjectNumber = null)
    {
        return new UnityBuilder { appId = appID };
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
        Log(LOG_LEVEL.INFO, "initialised with app id " + builder.appId + ", in-focus display " + builder.inFocus);
    }

    static void Receive(string text)
    {
        OSNotification.DisplayType shown = settings.inFocus == OSInFocusDisplayOption.Notification ? OSNotification.DisplayType.Notification
            : settings.inFocus == OSInFocusDisplayOption.InAppAlert ? OSNotification.DisplayType.InAppAlert
            : OSNotification.DisplayType.None;
        OSNotification notification = new OSNotification
        {
            payload = new OSNotificationPayload { body = text },
            displayType = shown,
        };
        last = notification;
        Device.Print("notification", "received: " + text);
        if (shown == OSNotification.DisplayType.Notification) Device.Print("notification", "shown in the notification bar: " + text);
        else if (shown == OSNotification.DisplayType.InAppAlert) Device.Ask("Notification", text, new[] { "Close" }, answer => { });
        Log(LOG_LEVEL.DEBUG, "notification received, display type " + shown);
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

    static void Log(LOG_LEVEL level, string text)
    {
        if (level <= logLevel && logLevel != LOG_LEVEL.NONE) UnityEngine.Debug.Log("OneSignal: " + text);
    }

    internal static void Reset()
    {
        Device.OnNotify -= Receive;
        Device.OnOpenNotification -= Open;
        settings = null;
        last = null;
        logLevel = LOG_LEVEL.WARN;
    }
}

namespace OneSignalPush.MiniJSON
{
    /// <summary>Writes dictionaries, lists, strings, numbers, booleans and null as JSON.</summary>
    public static class Json
    {
        public static string Serialize(object obj)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, obj);
            return sb.ToString();
        }

        static void Write(StringBuilder sb, object value)
        {
            switch (value)
            {
                case null:
                    sb.Append("null");
                    break;
                case string s:
                    WriteString(sb, s);
                    break;
                case char c:
                    WriteString(sb, c.ToString());
                    break;
                case bool b:
                    sb.Append(b ? "true" : "false");
                    break;
                case float f:
                    WriteNumber(sb, f, f.ToString("R", CultureInfo.InvariantCulture));
                    break;
                case double d:
                    WriteNumber(sb, d, d.ToString("R", CultureInfo.InvariantCulture));
                    break;
                case Enum e:
                    sb.Append(Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                    break;
                case IConvertible n when IsNumber(n):
                    sb.Append(n.ToString(CultureInfo.InvariantCulture));
                    break;
                case IDictionary dict:
                    sb.Append('{');
                    bool firstPair = true;
                    foreach (DictionaryEntry entry in dict)
                    {
                        if (!firstPair) sb.Append(',');
                        firstPair = false;
                        WriteString(sb, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                        sb.Append(':');
                        Write(sb, entry.Value);
                    }
                    sb.Append('}');
                    break;
                case IEnumerable list:
                    sb.Append('[');
                    bool firstItem = true;
                    foreach (object item in list)
                    {
                        if (!firstItem) sb.Append(',');
                        firstItem = false;
                        Write(sb, item);
                    }
                    sb.Append(']');
                    break;
                default:
                    WriteString(sb, Convert.ToString(value, CultureInfo.InvariantCulture));
                    break;
            }
        }

        static bool IsNumber(IConvertible n)
        {
            switch (n.GetTypeCode())
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        // JSON has no NaN or infinity; they are written as null.
        static void WriteNumber(StringBuilder sb, double value, string text)
        {
            sb.Append(double.IsNaN(value) || double.IsInfinity(value) ? "null" : text);
        }

        static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
