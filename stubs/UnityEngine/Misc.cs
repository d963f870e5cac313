// Engine stand-in (UnityEngine): PlayerPrefs, Resources, JsonUtility, Application, Debug, Input, device info,
// the legacy WWW, Android bridge and the attributes the scripts carry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    /// <summary>Kept as JSON in one file, playerprefs.json, in $UNITY_PLAYERPREFS_DIR (default: unity-playerprefs under
    /// the temp folder). Every write is saved at once.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string FilePath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "unity-playerprefs");
                return Path.Combine(dir, "playerprefs.json");
            }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                var path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    loadedFrom = path;
                    values = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path)) : new Dictionary<string, object>();
                }
                return values;
            }
        }

        static void Set(string key, object value) { Values[key] = value; Save(); }
        public static void Save()
        {
            var path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
        public static void SetInt(string key, int value) => Set(key, (long)value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is long l ? (int)l : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset(string text) { data = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text => System.Text.Encoding.UTF8.GetString(data).TrimStart('\uFEFF');
        public byte[] bytes => data;
        public override string ToString() => text;
    }

    public class ResourceRequest : AsyncOperation { }

    /// <summary>Reads the folder "Resources" beside the running assembly (or $UNITY_RESOURCES_DIR): text files give
    /// TextAssets, images give Sprites/Texture2Ds, JSON fills ScriptableObjects. Art the project doesn't hold is a blank
    /// placeholder; a missing prefab or data asset is null. The host may Register its own prefabs.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly string[] imageExt = { ".png", ".jpg", ".jpeg" };

        public static string Root
        {
            get
            {
                var env = Environment.GetEnvironmentVariable("UNITY_RESOURCES_DIR");
                return string.IsNullOrEmpty(env) ? Path.Combine(AppContext.BaseDirectory, "Resources") : env;
            }
        }

        /// <summary>Host: the asset to give for path (e.g. a prefab built with NewPrefab).</summary>
        public static void Register(string path, Object asset) => assets[path] = asset;

        /// <summary>Host: a prefab (template) GameObject, outside any scene, with the given components.</summary>
        public static GameObject NewPrefab(string name, params Type[] components)
        {
            var go = new GameObject(name, true);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        internal static void Reset() => assets.Clear();

        static string FindFile(string path, params string[] exts)
        {
            var full = Path.Combine(Root, path.Replace('/', Path.DirectorySeparatorChar));
            var dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir, Path.GetFileName(full) + ".*")
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full) && (exts.Length == 0 || exts.Contains(Path.GetExtension(f).ToLowerInvariant())));
        }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type type)
        {
            if (assets.TryGetValue(path, out var a) && !a.destroyed)
                return type.IsInstanceOfType(a) ? a : a is GameObject g && typeof(Component).IsAssignableFrom(type) ? g.GetComponent(type) : null;
            var file = FindFile(path);
            Object made = null;
            if (file != null && imageExt.Contains(Path.GetExtension(file).ToLowerInvariant()))
            {
                var tex = new Texture2D(1, 1) { name = Path.GetFileNameWithoutExtension(file) };
                tex.LoadImage(File.ReadAllBytes(file));
                made = type == typeof(Texture2D) || type == typeof(Texture) ? (Object)tex : Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
            else if (file != null && typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var so = ScriptableObject.CreateInstance(type);
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), so);
                made = so;
            }
            else if (file != null && (type == typeof(Object) || type == typeof(TextAsset)))
                made = new TextAsset(File.ReadAllBytes(file));
            else made = Placeholder(type);
            if (made == null) return null;
            made.name = Path.GetFileName(path);
            assets[path] = made;
            return Load(path, type);
        }

        /// <summary>Missing art (sprites, textures, materials) is a blank placeholder; any other missing asset (a prefab, a
        /// ScriptableObject, a text) loads as null, as in Unity.</summary>
        static Object Placeholder(Type type)
        {
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            if (type == typeof(Material)) return new Material((Shader)null);
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(1, 1);
            return null;
        }

        /// <summary>Every asset of type T directly in the folder path (image files for sprites and textures).</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var dir = Path.Combine(Root, path.Replace('/', Path.DirectorySeparatorChar));
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .Select(f => Load(path.TrimEnd('/') + "/" + Path.GetFileNameWithoutExtension(f), typeof(T)) as T)
                .Where(x => x != null).ToArray();
        }

        /// <summary>
        /// The path and type are ignored: the request completes at once and loads nothing, unlike
        /// Unity, which loads the asset in the background and gives it back through the request's
        /// asset property.
        /// </summary>
        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            var r = new ResourceRequest();
            r.Complete();
            return r;
        }

        /// <summary>
        /// Nothing is freed and the cached assets stay in place, unlike Unity, which unloads assets
        /// that nothing refers to any more.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }
    }

    /// <summary>Newtonsoft.Json with Unity's field rules: public fields and [SerializeField] private ones, never
    /// properties, static, readonly or [NonSerialized] fields, nor dictionaries, interfaces or delegates.</summary>
    public static class JsonUtility
    {
        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.FieldType.IsInterface
            && (!f.FieldType.IsGenericType || f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
            && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        class UnityFieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type type)
            {
                var list = new List<MemberInfo>();
                for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(ScriptableObject) && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(IsSerialized));
                return list;
            }
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = p.Writable = true;
                if (p.PropertyType == typeof(string)) p.ValueProvider = new NullStringAsEmpty(p.ValueProvider);
                return p;
            }
        }

        /// <summary>Unity writes no null string: a null string field is written as "".</summary>
        class NullStringAsEmpty : IValueProvider
        {
            readonly IValueProvider field;
            public NullStringAsEmpty(IValueProvider field) => this.field = field;
            public object GetValue(object target) => field.GetValue(target) ?? "";
            public void SetValue(object target, object value) => field.SetValue(target, value);
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFieldResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) => obj == null ? "" : JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            return JsonConvert.DeserializeObject(json, type, settings);
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (!string.IsNullOrEmpty(json)) JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }
    }

    public enum SystemLanguage { English = 10, French = 14, German = 15, Italian = 21, Portuguese = 28, Spanish = 34 }
    public enum ThreadPriority { BelowNormal = 1, High = 4 }
    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        /// <summary>Settable by the host; must parse as System.Version for the game.</summary>
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; } = "com.elmenex.bubblechef";
        public static bool isEditor { get; }
        /// <summary>
        /// These are fixed values, not read from the machine: platform is always LinuxPlayer and
        /// systemLanguage always English here, unlike Unity, which reports the platform the player
        /// runs on and the device's language.
        /// </summary>
        public static RuntimePlatform platform { get; } = RuntimePlatform.LinuxPlayer;
        public static bool isPlaying { get; } = true;
        public static SystemLanguage systemLanguage { get; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        /// <summary>$UNITY_PERSISTENT_DATA_PATH, default: unity-persistent under the temp folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                var env = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                var p = string.IsNullOrEmpty(env) ? Path.Combine(Path.GetTempPath(), "unity-persistent") : env;
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static bool quitRequested { get; private set; }
        public static readonly List<string> openedURLs = new List<string>();
        /// <summary>
        /// The URL is only recorded in openedURLs and logged, unlike Unity, which hands it to the
        /// system to open, for example in a browser.
        /// </summary>
        public static void OpenURL(string url) { openedURLs.Add(url); Debug.Log("[Application] OpenURL " + url); }
        /// <summary>
        /// This only sets quitRequested and the program keeps running, unlike Unity, where Quit
        /// ends the player.
        /// </summary>
        public static void Quit() => quitRequested = true;
        /// <summary>No advertising id on this device: calls back at once with an error.</summary>
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod)
        {
            delegateMethod?.Invoke("", false, "Advertising identifier not available");
            return false;
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The value is read once, from $UNITY_DEVICE_ID or else the machine name with a "host-"
        /// prefix, unlike Unity, which derives the identifier from the device itself.
        /// </summary>
        public static string deviceUniqueIdentifier { get; } = Environment.GetEnvironmentVariable("UNITY_DEVICE_ID") ?? "host-" + Environment.MachineName.ToLowerInvariant();
    }

    public static class QualitySettings { public static int vSyncCount { get; set; } = 1; }

    public enum LogType { Error, Warning, Log, Exception }

    /// <summary>Writes to the console: "[Warning] ", "[Error] ", "[Exception] " before those kinds.</summary>
    public static class Debug
    {
        /// <summary>A player's build, not a development build.</summary>
        public static bool isDebugBuild { get; } = false;
        static void Write(LogType type, object message)
        {
            string text = message?.ToString() ?? "Null";
            string prefix = type == LogType.Log ? "" : $"[{type}] ";
            Console.WriteLine(prefix + text);
        }
        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception);
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began, Ended, Canceled }
    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Fed by the host before each Engine.Step: SetMouse(position, pressed); no touches or keys arrive.
    /// Down/Up hold for the frame in which the state changed.</summary>
    public static class Input
    {
        static readonly bool[] held = new bool[3], before = new bool[3];
        public static Vector3 mousePosition { get; set; }

        public static void SetMouse(Vector3 position, bool pressed, int button = 0) { mousePosition = position; held[button] = pressed; }

        public static bool GetMouseButton(int button) => held[button];
        public static bool GetMouseButtonDown(int button) => held[button] && !before[button];
        public static bool GetMouseButtonUp(int button) => !held[button] && before[button];
        public static bool GetKeyDown(KeyCode key) => false;
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentException("Index out of bounds.");

        internal static void EndFrame() { Array.Copy(held, before, 3); }
        internal static void Reset() { Array.Clear(held, 0, 3); EndFrame(); mousePosition = Vector3.zero; }
    }

    /// <summary>A GET handed on to UnityWebRequest, as Unity's own WWW does: its servers table answers, other URLs fail offline.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Networking.UnityWebRequest request;
        public WWW(string url) { this.url = url; request = Networking.UnityWebRequest.Get(url); request.SendWebRequest(); }
        public string url { get; }
        /// <summary>
        /// isDone is always true, so a coroutine that yields this resumes at once, unlike Unity's
        /// WWW, whose isDone stays false until the download ends.
        /// </summary>
        public bool isDone => true;
        public string error => request.error;
        public string text => request.downloadHandler.text;
        public byte[] bytes => request.downloadHandler.data;
        public override bool keepWaiting => false;
        public void Dispose() { }
    }

    /// <summary>Android bridge: nothing runs; each call is logged as "Class.method(arguments)".</summary>
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public void CallStatic(string methodName, params object[] args) => Record(methodName, args);
        void Record(string methodName, object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", (args ?? new object[] { null }).Select(Text)) + ")";
            Debug.Log("[Android] " + call);
        }
        static string Text(object arg) => arg == null ? "null" : arg is string s ? "\"" + s + "\""
            : arg is IEnumerable list ? "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]"
            : Convert.ToString(arg, System.Globalization.CultureInfo.InvariantCulture);
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    public class PropertyAttribute : Attribute { }
    /// <summary>
    /// The header and tooltip text are dropped, unlike Unity, whose attributes keep them in public
    /// header and tooltip fields.
    /// </summary>
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    public sealed class CreateAssetMenuAttribute : Attribute { public string fileName, menuName; public int order; }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>A call that a scene or prefab sets on an event in the inspector: a target and the name of its public method
    /// (copied with its object; a target inside the copied object is the copy's).</summary>
    [Serializable]
    public class PersistentCall
    {
        public Object target;
        public string methodName;
    }

    /// <summary>Invoke calls the calls the scene or prefab sets (host: AddPersistentListener).</summary>
    [Serializable]
    public class UnityEvent
    {
        [SerializeField] List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

        /// <summary>Host: a call the scene or prefab holds.</summary>
        public void AddPersistentListener(Object target, string methodName) => m_PersistentCalls.Add(new PersistentCall { target = target, methodName = methodName });

        /// <summary>
        /// Only the calls that the scene or prefab holds run, because this UnityEvent has no
        /// AddListener, unlike Unity's, which also runs listeners that code adds.
        /// </summary>
        public void Invoke()
        {
            foreach (var call in m_PersistentCalls.ToList())
                call.target?.GetType().GetMethod(call.methodName, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null)?.Invoke(call.target, null);
        }
    }

    /// <summary>Keeps the listeners the code adds; Invoke calls them in that order.</summary>
    [Serializable]
    public class UnityEvent<T0>
    {
        /// <summary>
        /// Only listeners added by code are kept, unlike Unity, where a UnityEvent&lt;T0&gt; also
        /// runs the calls that a scene or prefab sets on it.
        /// </summary>
        [NonSerialized] List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in calls.ToList()) call(arg0);
        }
    }
}

// Imported by src but unused: one placeholder type each so the namespaces resolve.
namespace UnityEngine.Serialization { public sealed class FormerlySerializedAsAttribute : Attribute { } }
namespace UnityEngine.Assertions { public static class Assert { } }
