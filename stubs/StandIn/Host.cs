// The stand-in host: a headless Unity player loop. It loads scene 0 from the builder the start
// registers, runs frames at a fixed step (Unity's message order: Start, Update, coroutines,
// LateUpdate, tweens, OnGUI, end of frame), and plays the device commands read from its input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Host
    {
        public const float FrameTime = 1f / 30f;
        public static TextWriter Out = Console.Out;

        internal static bool building;
        internal static int cloning;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int? requestedScene;
        static bool paused;
        static Drag drag;

        class Drag
        {
            public GameObject target;
            public PointerEventData data;
            public Vector2 start;
        }

        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>Marks a prefab: it stays out of the running scene, and its clones join it.</summary>
        public static void MakeAsset(GameObject go) { go.asset = true; }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static IEnumerable<Component> Components() { return components.Where(c => !c.destroyed).ToArray(); }

        internal static IEnumerable<GameObject> Objects() { return objects.Where(o => !o.destroyed).ToArray(); }

        internal static void Added(Component c, bool wake = true)
        {
            components.Add(c);
            if (wake && !building && cloning == 0 && c is Behaviour b && c.gameObject.activeInHierarchy) Wake(b);
        }

        #region Messages

        /// <summary>Calls a Unity message by name, as Unity does, whether the component is enabled or not.</summary>
        public static object Send(Component target, string message, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), message, args.Length);
            if (m == null || target.destroyed) return null;
            try
            {
                object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
                return result;
            }
            catch (TargetInvocationException e)
            {
                Error(e.InnerException ?? e);
                return null;
            }
        }

        static bool Has(Component c, string message) { return Find(c.GetType(), message, 0) != null; }

        static MethodInfo Find(Type type, string name, int argCount)
        {
            string key = type.FullName + ":" + name + ":" + argCount;
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && (m.GetParameters().Length == argCount || m.GetParameters().Length == 0)) { found = m; break; }
            methods[key] = found;
            return found;
        }

        static void Error(Exception e)
        {
            string where = e.StackTrace == null ? string.Empty : e.StackTrace.Split('\n')[0].Trim();
            Device.Print("error", e.GetType().Name + ": " + e.Message + (where.Length > 0 ? " (" + where + ")" : string.Empty));
        }

        #endregion

        #region Lifecycle

        static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled_ && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        static void Tree(GameObject go, bool activeOnly, Action<GameObject> visit)
        {
            if (activeOnly && !go.activeSelf) return;
            visit(go);
            foreach (Transform child in go.transform.children.ToArray()) Tree(child.gameObject, activeOnly, visit);
        }

        internal static void Activate(GameObject go)
        {
            if (building || cloning > 0) return;
            Tree(go, true, o =>
            {
                foreach (Component c in o.components.ToArray())
                    if (c is Behaviour b && o.activeInHierarchy) Wake(b);
            });
        }

        internal static void Deactivate(GameObject go)
        {
            if (building || cloning > 0) return;
            Tree(go, true, o =>
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (c is Behaviour b && b.awoken && b.enabled_) Send(b, "OnDisable");
                    if (c is MonoBehaviour mb) StopCoroutines(mb);
                }
            });
        }

        internal static void Reparented(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (!wasActive && now) Activate(go);
            else if (wasActive && !now) Deactivate(go);
        }

        internal static void QueueDestroy(Object o) { if (!destroyQueue.Contains(o)) destroyQueue.Add(o); }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                Tree(go, false, x =>
                {
                    foreach (Component c in x.components.ToArray())
                    {
                        if (c is Behaviour b && b.awoken) Send(b, "OnDestroy");
                        if (c is MonoBehaviour mb) StopCoroutines(mb);
                    }
                });
                go.transform.SetParent(null, false);
                Tree(go, false, x =>
                {
                    x.destroyed = true;
                    foreach (Component c in x.components) c.destroyed = true;
                });
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.awoken)
                {
                    if (b.enabled_ && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
                    Send(b, "OnDestroy");
                }
                if (c is MonoBehaviour mb) StopCoroutines(mb);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        #endregion

        #region Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Device.Print("error", "Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines) if (co.owner == owner && co.root == routine) co.done = true;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines) if (ReferenceEquals(co.owner, owner)) co.done = true;
        }

        static void Advance(Coroutine co)
        {
            co.lastFrame = Time.frameCount;
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; return; }
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Error(e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitingOn = y;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.waitingOn is WaitForEndOfFrame) return endOfFrame && co.endOfFrame < Time.frameCount;
            if (endOfFrame || co.lastFrame >= Time.frameCount) return false;
            if (co.waitingOn is WaitForSeconds) return Time.time >= co.resumeAt;
            if (co.waitingOn is Coroutine inner) return inner.done;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
                if (!Ready(co, endOfFrame)) continue;
                if (endOfFrame) co.endOfFrame = Time.frameCount;
                Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        #endregion

        #region Frames and scenes

        internal static void RequestScene(int index) { requestedScene = index; }

        /// <summary>Unloads all but the objects kept with DontDestroyOnLoad and builds the scene; every new object wakes before any Start.</summary>
        public static void LoadScene(int index)
        {
            foreach (GameObject go in Objects())
                if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            Compact();
            int first = objects.Count;
            building = true;
            try { scenes[index](); }
            finally { building = false; }
            foreach (GameObject go in objects.Skip(first).ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is Behaviour b && !b.awoken) Wake(b);
        }

        static void Compact()
        {
            objects.RemoveAll(o => o.destroyed);
            components.RemoveAll(c => c.destroyed);
        }

        static IEnumerable<MonoBehaviour> Running(string message)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && b.started && b.enabled_ && !b.destroyed && b.gameObject.activeInHierarchy && Has(b, message))
                    yield return b;
        }

        /// <summary>One frame of the player loop.</summary>
        public static void Step()
        {
            Time.frameCount++;
            // Every frame lasts FrameTime of real time and FrameTime times timeScale of game time.
            // That is 1/30 s, or 1/60 s at a timeScale of 0.5, unlike Unity, where deltaTime
            // follows the real length of the frame.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            // The realtime clock moves one step per frame, not with the wall clock as in Unity, so
            // it stands still whenever no frame runs.
            Time.realtimeSinceStartup += FrameTime;
            RenderTexture.active = null;

            // 2D physics takes one step per frame, of that frame's deltaTime, and no FixedUpdate
            // message is ever sent. Unity instead steps physics on a fixed timestep and calls
            // FixedUpdate before each step.
            Physics2D.Simulate(Time.deltaTime);
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && b.awoken && !b.started && b.enabled_ && !b.destroyed && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (MonoBehaviour b in Running("Update")) Send(b, "Update");
            RunCoroutines(false);
            MovementEffects.Timing.Tick();
            foreach (MonoBehaviour b in Running("LateUpdate")) Send(b, "LateUpdate");
            DG.Tweening.DOTween.Tick(Time.deltaTime);
            GridLayoutGroup.LayoutAll();
            GUI.Labels.Clear();
            foreach (MonoBehaviour b in Running("OnGUI")) Send(b, "OnGUI");
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            RunCoroutines(true);
            try { Application.WriteScreenshot(); }
            catch (Exception e) { Error(e); }
            ProcessDestroys();
            if (requestedScene.HasValue)
            {
                int index = requestedScene.Value;
                requestedScene = null;
                LoadScene(index);
                ProcessDestroys();
            }
            if (Time.frameCount % 30 == 0) Compact();
            PlayerPrefs.Flush();
        }

        static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
        }

        /// <summary>Lets game time pass; while the app is in the background only real time passes.</summary>
        public static void Wait(float seconds)
        {
            if (paused)
            {
                // While paused only the thread sleeps: no frame runs, so game time, the realtime
                // clock and every coroutine stand still, unlike a Unity player, whose
                // realtimeSinceStartup keeps counting in the background.
                Thread.Sleep(TimeSpan.FromSeconds(seconds));
                return;
            }
            // Game time moves in whole frames, at least one: "wait 0.1" runs 3 frames (0.1 divided
            // by 1/30), and "wait 0.01" still runs 1.
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>Everything back to a fresh install: objects, time, services, and saved data in the given folder.</summary>
        public static void Reset(string dataFolder, int seed)
        {
            foreach (GameObject go in Objects()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            components.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            requestedScene = null;
            paused = false;
            drag = null;
            Input.touchList.Clear();
            Time.time = Time.realtimeSinceStartup = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            GUI.Labels.Clear();
            RenderTexture.active = null;
            UnityEngine.Random.InitState(seed);
            Application.persistentDataPath = dataFolder;
            PlayerPrefs.Load();
            Physics2D.Reset();
            DG.Tweening.DOTween.Reset();
            MovementEffects.Timing.Reset();
            Social.Reset();
            Facebook.Unity.FB.Reset();
            OneSignal.Reset();
            Device.Reset();
        }

        #endregion

        #region Device commands

        /// <summary>Launches the app: scene 0 loads and its first frame runs.</summary>
        public static void Start()
        {
            LoadScene(0);
            Step();
        }

        /// <summary>Starts the app (scene 0) and plays the device commands, one a line, until quit or the end of input.</summary>
        public static void Run(TextReader input)
        {
            Start();
            string line;
            while ((line = input.ReadLine()) != null)
            {
                int hash = line.IndexOf('#');
                if (hash >= 0) line = line.Substring(0, hash);
                line = line.Trim();
                if (line.Length == 0) continue;
                // Quitting, like reaching the end of input, sends no OnApplicationQuit and
                // destroys nothing, unlike a Unity player, which sends OnApplicationQuit on exit;
                // only the saved preferences are flushed.
                if (line == "quit") break;
                Execute(line);
            }
            PlayerPrefs.Flush();
        }

        public static void Execute(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = line.Substring(parts[0].Length).Trim();
            try
            {
                switch (parts[0])
                {
                    case "wait": Wait(float.Parse(parts[1], CultureInfo.InvariantCulture)); break;
                    case "click": Click(Pick(parts, "Button")); break;
                    case "toggle": TurnOn(Pick(parts, "Toggle")); break;
                    case "drag": StartDrag(Name(parts, parts.Length - 3), float.Parse(parts[parts.Length - 2], CultureInfo.InvariantCulture), float.Parse(parts[parts.Length - 1], CultureInfo.InvariantCulture)); break;
                    case "release": Release(); break;
                    case "answer": Device.Answer(rest); break;
                    case "pause": Pause(true); break;
                    case "resume": Pause(false); break;
                    case "notify": Device.Notify(rest); break;
                    case "open-notification": Device.OpenNotification(); break;
                    case "show": Show(parts.Length > 1 ? Name(parts, parts.Length - 1) : null); break;
                    case "inspect": Inspect(Pick(parts, null)); break;
                    default: Device.Print("error", "unknown command: " + line); break;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Device.Print("error", "bad command: " + line);
            }
        }

        static void TurnOn(GameObject go)
        {
            // The command only ever sets isOn to true, whereas a tap on a Unity Toggle flips it;
            // none of the touch or pointer events that would carry that tap are sent.
            if (go != null) Catch(() => go.GetComponent<Toggle>().isOn = true);
        }

        /// <summary>The active objects named NAME in hierarchy order; shownOnly keeps those on a screen that shows, as only they take a touch.</summary>
        static List<GameObject> Named(string name, bool shownOnly)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in Objects().Where(o => o.transform.parent == null))
                Tree(root, true, o => { if (o.name == name && o.activeInHierarchy && !(shownOnly && Hidden(o))) found.Add(o); });
            return found;
        }

        /// <summary>A screen or popup whose animator has not played "Show" last hides itself and what it holds.</summary>
        static bool Hides(GameObject o)
        {
            Animator animator = o.GetComponent<Animator>();
            return animator != null && animator.enabled && animator.State != "Show";
        }

        static bool Hidden(GameObject o)
        {
            for (Transform t = o.transform; t != null; t = t.parent) if (Hides(t.gameObject)) return true;
            return false;
        }

        /// <summary>The object named by the words after the command, less a trailing index N (the N-th such object, from 0).</summary>
        static GameObject Pick(string[] parts, string component)
        {
            int n = 0, words = parts.Length - 1;
            if (words > 1 && int.TryParse(parts[words], NumberStyles.None, CultureInfo.InvariantCulture, out n)) words--;
            return Pick(Name(parts, words), n, component, component != null);
        }

        static string Name(string[] parts, int words)
        {
            if (words < 1) throw new FormatException();
            return string.Join(" ", parts, 1, words);
        }

        static GameObject Pick(string name, int n, string component, bool shownOnly)
        {
            List<GameObject> found = Named(name, shownOnly);
            if (component != null) found = found.Where(o => o.components.Any(c => c.GetType().Name == component && !c.destroyed)).ToList();
            if (n < found.Count) return found[n];
            Device.Print("error", "nothing named " + name + (component == null ? string.Empty : " with a " + component) + " is on screen");
            return null;
        }

        static void Click(GameObject go)
        {
            Button button = go?.GetComponent<Button>();
            if (button == null) return;
            if (!button.enabled) { Device.Print("error", go.name + " is not interactable"); return; }
            // The onClick listeners are called directly, with no raycast, none of the pointer
            // down, up or click handlers and no colour transition, unlike a tap routed through
            // Unity's EventSystem.
            try { button.onClick.Invoke(); }
            catch (Exception e) { Error(e); }
        }

        static void StartDrag(string name, float dx, float dy)
        {
            if (drag != null && drag.target.name != name) Release();
            if (drag != null && Hidden(drag.target))
            {
                Device.Print("error", "nothing named " + name + " is on screen");
                return;
            }
            if (drag == null)
            {
                GameObject target = Pick(name, 0, null, true);
                if (target == null) return;
                // Every drag starts from the same screen point, centred and a quarter up from the
                // bottom (360, 320 on the 720 by 1280 screen), not from where the target lies.
                Vector2 start = new Vector2(Screen.width / 2f, Screen.height / 4f);
                Input.touchList.Add(new Touch { fingerId = 0, position = start });
                drag = new Drag { target = target, start = start, data = new PointerEventData { pointerId = 0, position = start, pointerEnter = target } };
                // Drag handlers run on the named object only, with no raycast, no drag threshold
                // and no bubbling up to a parent that handles the event, unlike Unity's
                // EventSystem.
                foreach (IBeginDragHandler h in target.GetComponents<IBeginDragHandler>()) Catch(() => h.OnBeginDrag(drag.data));
            }
            Vector2 to = drag.start + new Vector2(dx, dy);
            Input.touchList[0] = new Touch { fingerId = 0, position = to, deltaPosition = to - drag.data.position };
            drag.data.position = to;
            foreach (IDragHandler h in drag.target.GetComponents<IDragHandler>()) Catch(() => h.OnDrag(drag.data));
        }

        static void Release()
        {
            if (drag == null) return;
            Input.touchList.Clear();
            // Only OnEndDrag reaches the target; no pointer-up or drop events are sent, unlike
            // Unity.
            foreach (IEndDragHandler h in drag.target.GetComponents<IEndDragHandler>()) Catch(() => h.OnEndDrag(drag.data));
            drag = null;
        }

        static void Catch(Action a)
        {
            try { a(); }
            catch (Exception e) { Error(e); }
        }

        static void Pause(bool pause)
        {
            paused = pause;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnApplicationPause", pause);
        }

        /// <summary>What the screen shows: the UI under NAME (the whole UI without a name), and the GUI labels.
        /// A screen or popup whose animator has not played "Show" last is hidden, and so is what it holds.</summary>
        static void Show(string name)
        {
            Out.WriteLine("== show" + (name == null ? string.Empty : " " + name) + " ==");
            IEnumerable<GameObject> tops = name == null ? Objects().Where(o => o.transform.parent == null) : Named(name, false);
            foreach (GameObject top in tops) ShowTree(top, name == null);
            if (name == null) foreach (string label in GUI.Labels) Out.WriteLine("  GUI label: " + label);
        }

        static void ShowTree(GameObject o, bool uiOnly)
        {
            if (!o.activeSelf) return;
            if (Hides(o))
            {
                Out.WriteLine("  " + Path(o) + ": hidden");
                return;
            }
            if (!uiOnly || o.transform is RectTransform)
                foreach (Component c in o.components)
                {
                    if ((c is Behaviour b && !b.enabled_) || c is Animator || (c is Image i && i.sprite == null && i.color == Color.white)) continue;
                    string d = c.Describe();
                    if (d != null) Out.WriteLine("  " + Path(o) + ": " + d);
                }
            foreach (Transform child in o.transform.children.ToArray()) ShowTree(child.gameObject, uiOnly);
        }

        static string Path(GameObject o)
        {
            Transform p = o.transform.parent;
            return p == null ? o.name : Path(p.gameObject) + "/" + o.name;
        }

        /// <summary>The object's components with their public fields and properties, as the inspector shows them.</summary>
        static void Inspect(GameObject go)
        {
            if (go == null) return;
            Out.WriteLine("== inspect " + Path(go) + (go.activeSelf ? string.Empty : " (inactive)") + " ==");
            foreach (Component c in go.components)
            {
                Out.WriteLine("  " + c.GetType().Name + (c is Behaviour b && !b.enabled_ ? " (disabled)" : string.Empty));
                for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    // Only public fields and public readable properties are listed, whereas
                    // Unity's inspector shows serialized fields, private [SerializeField] ones
                    // included, and no properties.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                        Out.WriteLine("    " + f.Name + " = " + Format(f.GetValue(c)));
                    foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    {
                        if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                        string value;
                        try { value = Format(p.GetValue(c)); }
                        catch (TargetInvocationException e) { value = "(" + e.InnerException?.GetType().Name + ")"; }
                        Out.WriteLine("    " + p.Name + " = " + value);
                    }
                }
            }
        }

        static string Format(object value)
        {
            if (value == null || (value is Object o && o == null)) return "None";
            if (value is Object unityObject) return unityObject.name + " (" + value.GetType().Name + ")";
            if (value is string s) return "\"" + s + "\"";
            if (value is IList list)
            {
                IEnumerable<string> items = list.Cast<object>().Take(6).Select(Format);
                return "[" + list.Count + "] " + string.Join(", ", items) + (list.Count > 6 ? ", ..." : string.Empty);
            }
            if (value is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
