// Engine stand-in: the player loop. It loads the scenes the start registers, fills what a scene file
// would have filled, runs the life cycle, coroutines and invokes on virtual time, and reads the typed
// commands (click, type, set, wait, waitfor, texts, quit) that stand for a player's hands and eyes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal class InvokeEntry { internal MonoBehaviour owner; internal string method; internal float due, repeat; }
        private class Routine
        {
            internal MonoBehaviour owner;
            internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            internal Coroutine handle = new Coroutine();
            internal object wait;
            internal float resumeAt;
            internal long steppedFrame;
        }

        public static TextWriter Out = Console.Out;
        public static string DataFolder;
        public static string ServerUrl;
        internal static bool building, filling, quitting;

        private static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        private static List<GameObject> objects = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        private static readonly List<(Object target, float due)> toDestroy = new List<(Object, float)>();
        private static readonly List<Action> nextFrame = new List<Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static string pendingScene;
        private static AsyncOperation pendingOperation;
        private static long frameCount;
        private static bool prefixesRegistered;

        public static string CurrentScene { get; private set; }

        // ---- the start's side ------------------------------------------------------------------

        /// <summary>Registers a scene by name; the first one registered is build index 0.</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, build));
        }

        /// <summary>
        /// Takes the settings: the data folder (GAME_DATA_DIR, default ~/.cardgame-data), the server
        /// base URL (GAME_SERVER_URL; unset means no network) and the random seed (GAME_RANDOM_SEED).
        /// Arguments given here win over the environment.
        /// </summary>
        public static void Configure(string dataFolder = null, string serverUrl = null, int? seed = null)
        {
            DataFolder = dataFolder ?? Environment.GetEnvironmentVariable("GAME_DATA_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cardgame-data");
            string url = serverUrl ?? Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            ServerUrl = string.IsNullOrWhiteSpace(url) ? null : url.TrimEnd('/');
            string envSeed = Environment.GetEnvironmentVariable("GAME_RANDOM_SEED");
            Random.generator = seed.HasValue ? new System.Random(seed.Value)
                : envSeed != null ? new System.Random(int.Parse(envSeed)) : new System.Random();
            Directory.CreateDirectory(DataFolder);
            PlayerPrefs.Load();
            if (!prefixesRegistered) RedirectingRequestCreator.Register();
            prefixesRegistered = true;
            UnloadScene();
            nextFrame.Clear();
            Time.timeScale = 1f; Time.scaledTime = 0; Time.unscaledTime = 0;
            pendingScene = null; CurrentScene = null; quitting = false;
        }

        /// <summary>Loads build index 0 and runs its first frame.</summary>
        public static void Boot()
        {
            RequestScene(SceneName(0), null);
            LoadPendingScene();
            Frame();
        }

        /// <summary>The program's loop: boot, then one command a line until the input ends or quit.</summary>
        public static void Run(TextReader input)
        {
            Configure();
            Boot();
            string line;
            while (!quitting && (line = input.ReadLine()) != null) Execute(line);
        }

        public static void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            Out.WriteLine("> " + line);
            string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string verb = words[0], name = words.Length > 1 ? words[1] : "", rest = words.Length > 2 ? words[2] : "";
            switch (verb)
            {
                case "click": Click(name); Frame(); break;
                case "type": Guarded(() => Control<InputField>(name)?.SetText(rest)); Frame(); break;
                case "set": Set(name, rest); Frame(); break;
                case "wait": RunFor(float.Parse(name, System.Globalization.CultureInfo.InvariantCulture)); break;
                case "waitfor": WaitFor(name, rest.Length > 0 ? float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture) : 60f); break;
                case "texts": PrintTexts(); break;
                case "quit": quitting = true; break;
                default: Out.WriteLine("unknown command: " + verb); break;
            }
        }

        private static void SetText(this InputField field, string text) { field.text = text; }

        private static T Control<T>(string name) where T : Component
        {
            T found = ActiveObjects().Where(g => g.name == name).Select(g => g.components.OfType<T>().FirstOrDefault()).FirstOrDefault(c => c != null);
            if (found == null) Out.WriteLine("no active " + typeof(T).Name + " named " + name);
            return found;
        }

        private static void Click(string name)
        {
            Selectable target = Control<Selectable>(name);
            if (target == null) return;
            if (!target.interactable) { Out.WriteLine(name + " is not interactable"); return; }
            Guarded(() =>
            {
                if (target is Button button) button.onClick.Invoke();
                else if (target is Toggle toggle && !(toggle.isOn && toggle.group != null && !toggle.group.allowSwitchOff)) toggle.isOn = !toggle.isOn;
            });
        }

        private static void Set(string name, string value)
        {
            Selectable target = Control<Selectable>(name);
            var invariant = System.Globalization.CultureInfo.InvariantCulture;
            Guarded(() =>
            {
                if (target is Slider slider) slider.value = float.Parse(value, invariant);
                else if (target is Dropdown dropdown) dropdown.value = int.Parse(value);
                else if (target is Toggle toggle) toggle.isOn = bool.Parse(value);
            });
        }

        private static void RunFor(float seconds)
        {
            float end = Time.unscaledTime + seconds - Time.FrameStep / 2;
            while (Time.unscaledTime < end && !quitting) Frame();
        }

        private static void WaitFor(string name, float seconds)
        {
            float end = Time.unscaledTime + seconds;
            while (ActiveObjects().All(g => g.name != name))
            {
                if (Time.unscaledTime >= end || quitting) { Out.WriteLine(name + " did not come within " + seconds + " s"); return; }
                Frame();
            }
        }

        private static void PrintTexts()
        {
            foreach (GameObject g in ActiveObjects().ToList())
                foreach (Text t in g.components.OfType<Text>())
                    if (t.enabled && !string.IsNullOrEmpty(t.text) && Shown(g)) Out.WriteLine(PathOf(g) + ": " + t.text);
        }

        /// <summary>False under a disabled Canvas, which Unity does not draw.</summary>
        private static bool Shown(GameObject g)
        {
            for (Transform t = g.transform; t != null; t = t.parent)
                if (t.gameObject.components.OfType<Canvas>().Any(c => !c.enabled)) return false;
            return true;
        }

        // ---- the frame ---------------------------------------------------------------------------

        public static void Frame()
        {
            frameCount++;
            Time.unscaledTime += Time.FrameStep;
            Time.scaledTime += Time.FrameStep * Time.timeScale;

            List<Action> queued = nextFrame.ToList();
            nextFrame.Clear();
            foreach (Action a in queued) Guarded(a);

            foreach (MonoBehaviour mb in LiveBehaviours().Where(b => b.awoken && !b.started).ToList())
            {
                if (mb.destroyed || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in LiveBehaviours().Where(b => b.started).ToList())
                if (!mb.destroyed && mb.isActiveAndEnabled) Call(mb, "Update");

            foreach (InvokeEntry entry in invokes.Where(i => i.due <= Time.scaledTime).ToList())
            {
                if (!invokes.Contains(entry)) continue;
                if (entry.repeat >= 0) entry.due += Math.Max(entry.repeat, Time.FrameStep); else invokes.Remove(entry);
                if (!entry.owner.destroyed) CallWithValue(entry.owner, entry.method, null);
            }

            foreach (Routine r in routines.ToList())
            {
                if (!routines.Contains(r) || r.steppedFrame == frameCount) continue;
                bool ready;
                try { ready = Ready(r); }
                catch (Exception e) { LogException(e); Finish(r); continue; }
                if (ready) Step(r);
            }

            foreach (var entry in toDestroy.Where(d => d.due <= Time.scaledTime).ToList())
            {
                toDestroy.Remove(entry);
                DestroyNow(entry.target);
            }

            if (pendingScene != null) LoadPendingScene();
        }

        private static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            return objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());
        }

        // ---- coroutines and invokes --------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Routine r = new Routine { owner = owner };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                r.handle.done = true;
                return r.handle;
            }
            r.stack.Push(routine);
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Routine r in routines.Where(r => r.owner == owner).ToList()) Finish(r);
        }

        private static void Finish(Routine r)
        {
            routines.Remove(r);
            r.handle.done = true;
        }

        private static bool Ready(Routine r)
        {
            switch (r.wait)
            {
                case WaitForSeconds _: return Time.scaledTime >= r.resumeAt;
                case WaitUntil w: return w.predicate();
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.done;
                case WWW www: return www.isDone;
                default: return true;
            }
        }

        private static void Step(Routine r)
        {
            r.steppedFrame = frameCount;
            r.wait = null;
            while (true)
            {
                IEnumerator top = r.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { LogException(e); Finish(r); return; }
                if (!moved)
                {
                    r.stack.Pop();
                    if (r.stack.Count == 0) { Finish(r); return; }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { r.stack.Push(nested); continue; }
                if (current is WaitUntil until)
                {
                    bool met;
                    try { met = until.predicate(); }
                    catch (Exception e) { LogException(e); Finish(r); return; }
                    if (met) continue;
                }
                r.wait = current;
                if (current is WaitForSeconds seconds) r.resumeAt = Time.scaledTime + seconds.seconds;
                return;
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.scaledTime + time, repeat = repeat });
        }

        internal static void NextFrame(Action action) { nextFrame.Add(action); }

        // ---- life cycle --------------------------------------------------------------------------

        internal static void Register(GameObject g) { objects.Add(g); }

        internal static IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed); }
        internal static IEnumerable<GameObject> ActiveObjects() { return objects.Where(g => !g.destroyed && g.activeInHierarchy).ToList(); }

        /// <summary>The object and its descendants, optionally only those active in the hierarchy.</summary>
        internal static List<GameObject> Tree(GameObject root, bool includeInactive)
        {
            List<GameObject> result = new List<GameObject>();
            if (includeInactive || root.activeInHierarchy) result.Add(root);
            foreach (Transform child in root.transform.children.ToList())
                if (includeInactive || child.gameObject.activeSelf_) result.AddRange(Tree(child.gameObject, includeInactive));
            return result;
        }

        /// <summary>The behaviours on the object and its descendants that are active in the hierarchy.</summary>
        internal static List<MonoBehaviour> Behaviours(GameObject root)
        {
            return Tree(root, false).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static string PathOf(GameObject g)
        {
            return g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
        }

        internal static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Deactivate(MonoBehaviour mb)
        {
            if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
            StopCoroutines(mb);
        }

        private static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            methods[(type, name)] = found;
            return found;
        }

        internal static void Call(MonoBehaviour mb, string name) { CallWithValue(mb, name, null); }

        /// <summary>Calls a message method by name, as SendMessage does; false when it has none.</summary>
        internal static bool CallWithValue(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (Exception e) { LogException(e); }
            return true;
        }

        private static void Guarded(Action action)
        {
            try { action(); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (Exception e) { LogException(e); }
        }

        /// <summary>Prints an exception the way Unity's console shows it, and the frame goes on.</summary>
        private static void LogException(Exception e)
        {
            Out.WriteLine(e.GetType().Name + ": " + e.Message);
            foreach (string line in (e.StackTrace ?? "").Split('\n').Take(6)) Out.WriteLine("  " + line.Trim());
        }

        internal static void DestroyLater(Object target, float delay)
        {
            if (target is null) return;
            toDestroy.Add((target, Time.scaledTime + delay));
        }

        /// <summary>
        /// Unlike Unity, which calls OnDestroy on each awoken behaviour it destroys, this stub only
        /// calls OnDisable for behaviours that were active in the hierarchy, then marks them
        /// destroyed. Cleanup code kept in OnDestroy never runs here.
        /// </summary>
        private static void DestroyNow(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                foreach (GameObject child in Tree(g, true))
                {
                    foreach (Component c in child.components)
                    {
                        if (c is MonoBehaviour mb)
                        {
                            if (child.activeInHierarchy) Deactivate(mb);
                            invokes.RemoveAll(i => i.owner == mb);
                        }
                        c.destroyed = true;
                    }
                    child.destroyed = true;
                }
                g.transform.SetParent(null);
                objects.RemoveAll(o => o.destroyed);
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour mb) { if (c.gameObject.activeInHierarchy) Deactivate(mb); invokes.RemoveAll(i => i.owner == mb); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else target.destroyed = true;
        }

        // ---- scenes ------------------------------------------------------------------------------

        internal static string SceneName(int index) { return scenes[index].name; }
        internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.name == name); }

        internal static void RequestScene(string name, AsyncOperation operation)
        {
            if (SceneIndex(name) < 0) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
            pendingScene = name;
            pendingOperation = operation;
        }

        /// <summary>Disables and destroys every object of the current scene, and drops its coroutines, invokes and pending destroys.</summary>
        private static void UnloadScene()
        {
            // Unlike Unity, unloading calls OnDisable but no OnDestroy. It also keeps nothing:
            // every object in the list is marked destroyed, including any that Unity would carry
            // into the next scene through DontDestroyOnLoad. So each scene starts with only what
            // its build makes.
            foreach (GameObject g in objects.Where(o => !o.destroyed && o.activeInHierarchy).ToList())
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>())
                    if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            objects = new List<GameObject>();
            routines.Clear(); invokes.Clear(); toDestroy.Clear();
        }

        private static void LoadPendingScene()
        {
            string name = pendingScene;
            AsyncOperation operation = pendingOperation;
            pendingScene = null;
            UnloadScene();
            leftEmpty.Clear();

            CurrentScene = name;
            building = true;
            try
            {
                scenes[SceneIndex(name)].build();
                filling = true;
                HashSet<Component> done = new HashSet<Component>();
                List<Component> todo;
                while ((todo = objects.SelectMany(o => o.components).Where(c => !done.Contains(c)).ToList()).Count > 0)
                    foreach (Component c in todo) { done.Add(c); FillFields(c); }
            }
            finally { building = false; filling = false; }
            Out.WriteLine("[scene] " + name);
            foreach (GameObject g in objects.ToList())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) Activate(mb);
            if (operation != null) operation.done = true;
        }

        // ---- what a scene file would have filled -------------------------------------------------

        /// <summary>For the start: fills a component's inspector fields now rather than after the build.</summary>
        public static void Fill(object target)
        {
            bool was = filling;
            filling = true;
            try { FillFields(target); } finally { filling = was; }
        }

        private static readonly HashSet<(object, string)> leftEmpty = new HashSet<(object, string)>();

        /// <summary>For the start: a reference the scene leaves empty, which the fill must not set.</summary>
        public static void LeaveEmpty(object target, string field) { leftEmpty.Add((target, field)); }

        internal static GameObject Placeholder(string name, Transform parent)
        {
            GameObject g = new GameObject(name) { isPlaceholder = true };
            if (parent != null) g.transform.SetParent(parent, false);
            return g;
        }

        private static bool IsEngineType(Type t) { return t.Assembly == typeof(Host).Assembly; }

        /// <summary>
        /// Fills a game component's inspector fields that are still null, as a loaded scene has them:
        /// the scene's instance for the game's own behaviours, a blank placeholder for engine objects,
        /// a new instance for serializable classes, an empty list for lists, "" for strings.
        /// </summary>
        internal static void FillFields(object target, int depth = 0)
        {
            if (target is Component c && IsEngineType(c.GetType())) return;
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object) && t != typeof(ScriptableObject); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField))) || leftEmpty.Contains((target, f.Name))) continue;
                    object current = f.GetValue(target);
                    object filled = FillValue(f.FieldType, current, f.Name, depth);
                    if (!ReferenceEquals(filled, current)) f.SetValue(target, filled);
                }
            }
        }

        private static object FillValue(Type type, object current, string name, int depth)
        {
            if (depth > 6) return current;
            if (type == typeof(string)) return current ?? "";
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (current is Object o && !o.destroyed) return current;
                if (typeof(MonoBehaviour).IsAssignableFrom(type) && !IsEngineType(type))
                {
                    Component existing = objects.SelectMany(g => g.components).FirstOrDefault(x => type.IsInstanceOfType(x));
                    return existing ?? new GameObject(type.Name).AddComponent(type);
                }
                if (type == typeof(GameObject)) return Placeholder(name, null);
                if (type == typeof(Transform) || type == typeof(RectTransform)) return Placeholder(name, null).transform;
                if (typeof(Component).IsAssignableFrom(type)) return type.IsAbstract ? current : Placeholder(name, null).AddComponent(type);
                if (typeof(ScriptableObject).IsAssignableFrom(type)) return Resources.Load(type.Name, type) ?? Activator.CreateInstance(type);
                if (type.IsAbstract) return current;
                Object blank = (Object)Activator.CreateInstance(type);
                blank.name = name;
                return blank;
            }
            if (type.IsArray)
            {
                Array array = (Array)current ?? Array.CreateInstance(type.GetElementType(), 0);
                for (int i = 0; i < array.Length; i++) array.SetValue(FillValue(type.GetElementType(), array.GetValue(i), name + i, depth + 1), i);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)current ?? (IList)Activator.CreateInstance(type);
                Type element = type.GetGenericArguments()[0];
                for (int i = 0; i < list.Count; i++) list[i] = FillValue(element, list[i], name + i, depth + 1);
                return list;
            }
            if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !IsEngineType(type) && type.Assembly != typeof(object).Assembly
                && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object value = current ?? Activator.CreateInstance(type);
                FillFields(value, depth + 1);
                return value;
            }
            return current;
        }

        internal static Type FindType(string fullName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }

        internal static Uri Redirect(Uri original)
        {
            // Unlike Unity, where a request goes to the host it names, every web request is sent
            // to ServerUrl with its original path and query. When no server URL is configured,
            // null is returned.
            return ServerUrl == null ? null : new Uri(ServerUrl + original.PathAndQuery);
        }

        // ---- Instantiate -------------------------------------------------------------------------

        internal static Object Clone(Object original)
        {
            if (original is Component component)
            {
                GameObject copy = (GameObject)Clone(component.gameObject);
                int index = component.gameObject.components.IndexOf(component);
                return copy.components[index];
            }
            if (!(original is GameObject source))
            {
                // Unity's Instantiate of a ScriptableObject or other non-GameObject asset copies
                // its serialized data. This stub returns a fresh instance made by the
                // parameterless constructor, with only the name copied.
                Object plain = (Object)Activator.CreateInstance(original.GetType());
                plain.name = original.name + "(Clone)";
                return plain;
            }
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject root = CopyTree(source, null, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            if (!building && root.activeInHierarchy)
                foreach (MonoBehaviour mb in Behaviours(root)) Activate(mb);
            return root;
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, isPlaceholder = source.isPlaceholder, activeSelf_ = source.activeSelf_ };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in source.components.Where(x => !(x is Transform)))
            {
                Component added = (Component)Activator.CreateInstance(c.GetType());
                added.owner = copy;
                copy.components.Add(added);
                map[c] = added;
            }
            foreach (Transform child in source.transform.children.ToList()) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unity's Instantiate copies serialized fields only, and that includes
                    // UnityEvent listeners set in the inspector. This stub copies every
                    // non-readonly instance field, private and non-serialized ones too. UnityEvent
                    // fields are skipped, so they keep whatever the clone's constructor made.
                    if (f.IsInitOnly || f.DeclaringType == typeof(MonoBehaviour)) continue;
                    if (f.FieldType.Name.StartsWith("UnityEvent") || (f.FieldType.BaseType?.Name.StartsWith("UnityEvent") ?? false)) continue;
                    object value = f.GetValue(from);
                    if (value is IList list && f.FieldType.IsGenericType)
                    {
                        IList fresh = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (object item in list) fresh.Add(item != null && map.TryGetValue(item, out object m) ? m : item);
                        value = fresh;
                    }
                    else if (value != null && map.TryGetValue(value, out object mapped)) value = mapped;
                    f.SetValue(to, value);
                }
            }
        }
    }
}
