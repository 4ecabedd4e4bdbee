// Engine stand-in: time, application, player prefs, resources, logging and the yield instructions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal static float scaledTime, unscaledTime;
        internal const float FrameStep = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static float time { get { return scaledTime; } }
        /// <summary>
        /// Each frame lasts a fixed 0.02 seconds times the time scale, where Unity measures the
        /// real time of the last frame.
        /// </summary>
        public static float deltaTime { get { return FrameStep * timeScale; } }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        /// <summary>
        /// Version and platform are fixed values here, not the build's settings or the running
        /// system as in Unity.
        /// </summary>
        public static string version { get { return "1.0"; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string persistentDataPath
        {
            get { string p = Path.Combine(Host.DataFolder, "persistent"); Directory.CreateDirectory(p); return p; }
        }
        public static NetworkReachability internetReachability
        {
            get { return Host.ServerUrl == null ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
        }
        /// <summary>
        /// The URL is only written to the output; no browser is opened as in Unity.
        /// </summary>
        public static void OpenURL(string url) { Host.Out.WriteLine("OpenURL: " + url); }
        /// <summary>
        /// Quit only prints and sets the host's flag, where Unity closes the player.
        /// </summary>
        public static void Quit() { Host.Out.WriteLine("Application.Quit"); Host.quitting = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1920 by 1080, whatever display is present.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class SystemInfo
    {
        /// <summary>A stable identifier of this data folder, standing for the device's.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + Host.DataFolder));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Out.WriteLine(message); }
        public static void LogWarning(object message) { Host.Out.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Host.Out.WriteLine("Error: " + message); }
    }

    /// <summary>Prefs kept by type, as Unity does, in one file of the data folder.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;
        // Unity keeps any float, NaN and infinities included.
        private static readonly JsonSerializerOptions Json = new JsonSerializerOptions { NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals };
        private static string FilePath { get { return Path.Combine(Host.DataFolder, "playerprefs.json"); } }

        internal static void Load()
        {
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(FilePath)).RootElement.EnumerateObject())
            {
                string kind = p.Value[0].GetString();
                JsonElement v = p.Value[1];
                values[p.Name] = kind == "i" ? v.GetInt32() : kind == "f" ? v.Deserialize<float>(Json) : (object)v.GetString();
            }
        }
        private static void Save()
        {
            var data = values.ToDictionary(kv => kv.Key, kv => new object[] { kv.Value is int ? "i" : kv.Value is float ? "f" : "s", kv.Value });
            Directory.CreateDirectory(Host.DataFolder);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(data, Json));
        }
        private static T Get<T>(string key) { return values.TryGetValue(key, out object v) && v is T t ? t : default(T); }
        /// <summary>
        /// Every change is written to the file at once, where Unity writes prefs on Save or on
        /// quitting; this class has no public Save.
        /// </summary>
        private static void Set(string key, object value) { values[key] = value; Save(); }

        public static string GetString(string key) { return Get<string>(key) ?? ""; }
        public static int GetInt(string key) { return Get<int>(key); }
        public static float GetFloat(string key) { return Get<float>(key); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (values.Remove(key)) Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }
    }

    /// <summary>
    /// Loads from the Resources folder beside the program: "path.txt" is a TextAsset, "path.json" a
    /// ScriptableObject ("$type" names its class) or a prefab ("$type" GameObject, with its components). What is not there is missing art: a blank
    /// placeholder prefab, except for a TextAsset, which is null as in Unity.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        internal static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type type)
        {
            if (loaded.TryGetValue(path, out Object cached) && type.IsInstanceOfType(cached)) return cached;
            string file = Path.Combine(Folder, path);
            Object result = null;
            if (File.Exists(file + ".json")) result = AssetReader.Read(File.ReadAllText(file + ".json"));
            else if (File.Exists(file + ".txt")) result = new TextAsset(File.ReadAllText(file + ".txt"));
            else if (!typeof(TextAsset).IsAssignableFrom(type) && !typeof(ScriptableObject).IsAssignableFrom(type))
            {
                GameObject prefab = new GameObject(Path.GetFileName(path), true);
                prefab.isPlaceholder = true;
                result = prefab;
            }
            if (result != null)
            {
                result.name = Path.GetFileName(path);
                loaded[path] = result;
            }
            return type.IsInstanceOfType(result) ? result : null;
        }
    }

    /// <summary>Reads a ScriptableObject asset written as JSON into the class its "$type" names.</summary>
    internal static class AssetReader
    {
        private static readonly Dictionary<string, Color> NamedColors = new Dictionary<string, Color>
        {
            { "red", Color.red }, { "white", Color.white }, { "yellow", Color.yellow }, { "black", Color.black },
            { "green", Color.green }, { "magenta", Color.magenta }, { "gray", new Color(0.5f, 0.5f, 0.5f, 1) },
            { "blue", new Color(0, 0, 1, 1) }, { "cyan", new Color(0, 1, 1, 1) }, { "clear", new Color(0, 0, 0, 0) },
        };

        internal static Object Read(string json)
        {
            JsonElement root = JsonDocument.Parse(json).RootElement;
            Type type = Host.FindType(root.GetProperty("$type").GetString());
            if (type == typeof(GameObject))
            {
                // A prefab: a blank object carrying the components the game looks for on it.
                GameObject prefab = new GameObject("", true) { isPlaceholder = true };
                foreach (JsonElement component in root.GetProperty("components").EnumerateArray())
                    prefab.AddComponent(Host.FindType(component.GetString()));
                return prefab;
            }
            object target = Activator.CreateInstance(type);
            Fill(target, root);
            return (Object)target;
        }

        private static void Fill(object target, JsonElement json)
        {
            foreach (JsonProperty p in json.EnumerateObject())
            {
                FieldInfo f = target.GetType().GetField(p.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) f.SetValue(target, Value(f.FieldType, p.Value));
            }
        }

        private static object Value(Type type, JsonElement v)
        {
            if (type == typeof(string)) return v.GetString();
            if (type == typeof(int)) return v.GetInt32();
            if (type == typeof(float)) return v.GetSingle();
            if (type == typeof(bool)) return v.GetBoolean();
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt32());
            if (type == typeof(Color))
            {
                if (v.ValueKind == JsonValueKind.String)
                    return NamedColors[v.GetString()];
                float[] c = v.EnumerateArray().Select(e => e.GetSingle()).ToArray();
                return new Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                Object blank = type == typeof(GameObject) ? new GameObject(v.GetString(), true) : (Object)Activator.CreateInstance(type);
                blank.name = v.GetString();
                return blank;
            }
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                JsonElement[] items = v.EnumerateArray().ToArray();
                Array array = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(Value(element, items[i]), i);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (System.Collections.IList)Activator.CreateInstance(type);
                foreach (JsonElement item in v.EnumerateArray()) list.Add(Value(type.GetGenericArguments()[0], item));
                return list;
            }
            object nested = Activator.CreateInstance(type);
            Fill(nested, v);
            return nested;
        }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal bool done; }
    public class AsyncOperation : YieldInstruction { internal bool done; public bool isDone { get { return done; } } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }
}
