// Stand-in for Unity's Android Java bridge: a small model of the Java classes the game uses to share through intents.
using System;
using System.Collections.Generic;
using System.IO;
using StandIn;

public class AndroidJavaObject
{
    const string Intent = "android.content.Intent";
    const string ActionSend = "android.intent.action.SEND";
    const string ActionChooser = "android.intent.action.CHOOSER";
    const string ExtraText = "android.intent.extra.TEXT";
    const string ExtraStream = "android.intent.extra.STREAM";
    const string ExtraIntent = "android.intent.extra.INTENT";
    const string ExtraTitle = "android.intent.extra.TITLE";

    static readonly AndroidJavaObject activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

    /// <summary>The Java class name, and the object's state (an intent's action, type and extras; a uri's text).</summary>
    internal readonly string className;
    internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public AndroidJavaObject(string className, params object[] args)
    {
        // The args are ignored in this stub, so no Java constructor runs; Unity passes them to the
        // constructor of the Java class.
        this.className = className;
    }

    public T GetStatic<T>(string fieldName)
    {
        switch (className + "." + fieldName)
        {
            case Intent + ".ACTION_SEND": return (T)(object)ActionSend;
            case Intent + ".EXTRA_TEXT": return (T)(object)ExtraText;
            case Intent + ".EXTRA_STREAM": return (T)(object)ExtraStream;
            case "com.unity3d.player.UnityPlayer.currentActivity": return (T)(object)activity;
        }
        // Only the fields listed above resolve in this stub, and any other throws
        // NotSupportedException, while Unity can read any static field of the Java class.
        throw new NotSupportedException("No static field " + fieldName + " on " + className + " in this model");
    }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        switch (className + "." + methodName)
        {
            case "android.net.Uri.parse":
                AndroidJavaObject uri = new AndroidJavaObject("android.net.Uri");
                uri.values["uri"] = (string)args[0];
                return (T)(object)uri;
            case Intent + ".createChooser":
                AndroidJavaObject chooser = new AndroidJavaObject(Intent);
                chooser.values["action"] = ActionChooser;
                chooser.values[ExtraIntent] = args[0];
                chooser.values[ExtraTitle] = args[1];
                return (T)(object)chooser;
        }
        throw new NotSupportedException("No static method " + methodName + " on " + className + " in this model");
    }

    public T Call<T>(string methodName, params object[] args)
    {
        if (className == Intent)
        {
            switch (methodName)
            {
                case "setAction": values["action"] = args[0]; return (T)(object)this;
                case "setType": values["type"] = args[0]; return (T)(object)this;
                case "putExtra": values[(string)args[0]] = args[1]; return (T)(object)this;
            }
        }
        throw new NotSupportedException("No method " + methodName + " on " + className + " in this model");
    }

    public void Call(string methodName, params object[] args)
    {
        if (ReferenceEquals(this, activity) && methodName == "startActivity" && args.Length == 1 && args[0] is AndroidJavaObject intent)
        {
            StartActivity(intent);
            return;
        }
        throw new NotSupportedException("No method " + methodName + " on " + className + " in this model");
    }

    object Get(string key)
    {
        object value;
        return values.TryGetValue(key, out value) ? value : null;
    }

    /// <summary>
    /// Prints a share line to the device output instead of launching an activity as Android would;
    /// only a send intent, or a chooser around one, is accepted.
    /// </summary>
    static void StartActivity(AndroidJavaObject intent)
    {
        string title = null;
        if ((string)intent.Get("action") == ActionChooser)
        {
            title = intent.Get(ExtraTitle) as string;
            intent = (AndroidJavaObject)intent.Get(ExtraIntent);
        }
        if ((string)intent.Get("action") != ActionSend)
            throw new NotSupportedException("Only send intents are modelled, not " + intent.Get("action"));

        string line = (title == null ? "sheet" : "sheet \"" + title + "\"") + ": type " + intent.Get("type") + ", text \"" + intent.Get(ExtraText) + "\"";
        if (intent.Get(ExtraStream) is AndroidJavaObject stream)
        {
            string path = (string)stream.Get("uri");
            if (path.StartsWith("file://", StringComparison.Ordinal)) path = path.Substring("file://".Length);
            line += ", file " + path;
            if (File.Exists(path)) line += " (" + new FileInfo(path).Length + " bytes)";
        }
        Device.Print("share", line);
    }
}

public class AndroidJavaClass : AndroidJavaObject
{
    public AndroidJavaClass(string className) : base(className) { }
}
