// Stand-in for Unity's runtime services: Time, Screen, Application, PlayerPrefs (kept in a file),
// Resources (the shipped Resources folder), TextAsset, Debug, Input touches, the coroutine yield
// instructions, JsonUtility, SystemLanguage and SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 720 by 1280 pixels, unlike Unity, where it follows the device's
        /// resolution.
        /// </summary>
        public static int width { get; internal set; } = 720;
        public static int height { get; internal set; } = 1280;
    }

    public static class Application
    {
        public static string identifier { get; internal set; } = "com.example.game";
        public static string productName { get; internal set; } = "Game";

        /// <summary>GAME_DATA_DIR, or a folder under the user's local data.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    if (string.IsNullOrEmpty(dataPath))
                        dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), identifier);
                }
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            internal set { dataPath = value; }
        }

        static string dataPath;
        internal static string pendingScreenshot;

        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Device.Print("url", url); }

        /// <summary>The file appears at the end of the frame, under persistentDataPath.</summary>
        public static void CaptureScreenshot(string filename) { pendingScreenshot = filename; }

        internal static void WriteScreenshot()
        {
            if (pendingScreenshot == null) return;
            string path = Path.Combine(persistentDataPath, pendingScreenshot);
            pendingScreenshot = null;
            Texture2D screen = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            screen.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            File.WriteAllBytes(path, screen.EncodeToPNG());
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static bool dirty;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.tsv"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null) Load();
                return values;
            }
        }

        internal static void Load()
        {
            values = new Dictionary<string, object>();
            dirty = false;
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), text = Unescape(parts[2]);
                if (parts[0] == "i") values[key] = int.Parse(text, CultureInfo.InvariantCulture);
                else if (parts[0] == "f") values[key] = float.Parse(text, CultureInfo.InvariantCulture);
                else values[key] = text;
            }
        }

        /// <summary>
        /// Writes the whole store only after a change. The host calls this at every frame end and
        /// when input ends, while Unity writes on quit or on PlayerPrefs.Save, which this stub
        /// lacks.
        /// </summary>
        internal static void Flush()
        {
            if (!dirty) return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string text = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
            dirty = false;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static void Set(string key, object value) { Values[key] = value; dirty = true; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { dirty |= Values.Remove(key); }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>Loads from the Resources folder shipped beside the program.</summary>
    public static class Resources
    {
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        /// <summary>
        /// Any file named after the stem, whatever its extension, comes back as a TextAsset of its
        /// text, pictures included; with several matches, the first one the file system lists wins.
        /// Unity returns an asset of the file's own type.
        /// </summary>
        public static Object Load(string path)
        {
            string dir = Path.GetDirectoryName(Path.Combine(Root, path));
            string stem = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir, stem + ".*"))
                return new TextAsset { name = stem, text = File.ReadAllText(file) };
            return null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> found = new List<T>();
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return found.ToArray();
            string[] files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
                if (Path.GetExtension(file).ToLowerInvariant() == ".png" && LoadSprite(file) is T t) found.Add(t);
            return found.ToArray();
        }

        /// <summary>A placeholder picture: the size read from the PNG header, blank pixels.</summary>
        static Sprite LoadSprite(string file)
        {
            byte[] head = new byte[24];
            using (FileStream fs = File.OpenRead(file)) fs.ReadAtLeast(head, head.Length, false);
            // Width and height are read big-endian from bytes 16 to 23, the PNG IHDR fields. A
            // file under 24 bytes leaves zeros there, which gives a 1 by 1 sprite.
            int w = Math.Max(1, (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19]);
            int h = Math.Max(1, (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23]);
            string stem = Path.GetFileNameWithoutExtension(file);
            Texture2D tex = new Texture2D(w, h) { name = stem };
            Sprite sprite = Sprite.Create(tex, new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f));
            sprite.name = stem;
            return sprite;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Device.Print("log", message == null ? "Null" : message.ToString()); }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        internal static readonly List<Touch> touchList = new List<Touch>();

        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static int touchCount { get { return touchList.Count; } }
        public static Touch GetTouch(int index) { return touchList[index]; }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }

    /// <summary>A running coroutine; the host advances it.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal bool done;
        internal int lastFrame = -1, endOfFrame = -1;
    }

    public enum SystemLanguage { English }

    /// <summary>Unity's JsonUtility rules: public and [SerializeField] fields, nested serializable types, arrays and lists.</summary>
    public static class JsonUtility
    {
        static readonly HashSet<Type> engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(object), typeof(ValueType) };

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }

        public static object FromJson(string json, Type type)
        {
            object target = Activator.CreateInstance(type, true);
            using (JsonDocument doc = JsonDocument.Parse(json)) Fill(target, doc.RootElement);
            return target;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using (JsonDocument doc = JsonDocument.Parse(json)) Fill(objectToOverwrite, doc.RootElement);
        }

        public static string ToJson(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms))
                    Write(w, obj, obj.GetType());
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && !engineBases.Contains(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !typeof(Object).IsAssignableFrom(f.FieldType))
                        yield return f;
        }

        static void Fill(object target, JsonElement obj)
        {
            if (obj.ValueKind != JsonValueKind.Object) return;
            foreach (FieldInfo f in Fields(target.GetType()))
                if (obj.TryGetProperty(f.Name, out JsonElement e))
                    f.SetValue(target, Read(f.FieldType, e, f.GetValue(target)));
        }

        static object Read(Type t, JsonElement e, object existing)
        {
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : existing;
            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0);
            if (t.IsPrimitive) return Convert.ChangeType(e.GetDouble(), t, CultureInfo.InvariantCulture);
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                if (e.ValueKind != JsonValueKind.Array) return existing;
                Type item = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (JsonElement x in e.EnumerateArray()) list.Add(Read(item, x, null));
                if (!t.IsArray) return list;
                Array array = Array.CreateInstance(item, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            // An enum is not primitive, so a JSON number for an enum field keeps the old value,
            // and Write emits an object for it. Unity reads and writes enums as integers.
            if (e.ValueKind != JsonValueKind.Object) return existing;
            object target = existing ?? Activator.CreateInstance(t, true);
            Fill(target, e);
            return target;
        }

        static void Write(Utf8JsonWriter w, object value, Type t)
        {
            // A null nested object becomes JSON null, whereas Unity writes it as an object of
            // default fields.
            if (value == null) { if (t == typeof(string)) w.WriteStringValue(string.Empty); else w.WriteNullValue(); return; }
            if (value is string s) w.WriteStringValue(s);
            else if (value is bool b) w.WriteBooleanValue(b);
            else if (value is float f) w.WriteNumberValue(f);
            else if (value is double d) w.WriteNumberValue(d);
            else if (t.IsPrimitive) w.WriteNumberValue(Convert.ToInt64(value));
            else if (value is IList list)
            {
                Type item = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                w.WriteStartArray();
                foreach (object x in list) Write(w, x, item);
                w.WriteEndArray();
            }
            else
            {
                w.WriteStartObject();
                foreach (FieldInfo field in Fields(t))
                {
                    w.WritePropertyName(field.Name);
                    Write(w, field.GetValue(value), field.FieldType);
                }
                w.WriteEndObject();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is rebuilt at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) { Host.RequestScene(sceneBuildIndex); }
    }
}
