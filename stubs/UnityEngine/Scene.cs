// Engine stand-in (UnityEngine.SceneManagement): scenes are builders the host registers per build index.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
        public bool isLoaded { get; internal set; }
        public bool IsValid() => name != null;
        public GameObject[] GetRootGameObjects()
        {
            bool ddol = buildIndex == -1;
            return Engine.objects.Where(o => !o.destroyed && o.transform.parentValue == null && o.persistent == ddol).ToArray();
        }
    }

    /// <summary>Loading a scene (at the end of the frame, as Unity does) destroys every root object not kept by
    /// DontDestroyOnLoad, then runs the builder registered for that index, holding Awake/OnEnable back until it returns.</summary>
    public static class SceneManager
    {
        class Entry { public string name; public Action build; }
        static readonly Dictionary<int, Entry> scenes = new Dictionary<int, Entry>();
        static Scene active = new Scene { buildIndex = -1, name = "", isLoaded = true };
        internal static readonly Scene ddolScene = new Scene { buildIndex = -1, name = "DontDestroyOnLoad", isLoaded = true };
        static (int index, AsyncOperation op)? pending;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Host: the objects of scene buildIndex are made by build.</summary>
        public static void Register(int buildIndex, string name, Action build) => scenes[buildIndex] = new Entry { name = name, build = build };

        public static int sceneCountInBuildSettings => scenes.Count == 0 ? 0 : scenes.Keys.Max() + 1;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Queue(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Queue(IndexOf(sceneName));
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Queue(sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Queue(sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Queue(IndexOf(sceneName));

        static int IndexOf(string sceneName) => scenes.FirstOrDefault(s => s.Value.name == sceneName).Key;

        static AsyncOperation Queue(int index)
        {
            if (!scenes.ContainsKey(index)) { Debug.LogError($"Scene with build index {index} couldn't be loaded because it has not been added to the build settings."); return null; }
            var op = new AsyncOperation();
            pending = (index, op);
            return op;
        }

        internal static void RunPendingLoad()
        {
            if (pending == null || !pending.Value.op.allowSceneActivation) return;
            var (index, op) = pending.Value;
            pending = null;
            foreach (var go in Engine.objects.Where(o => o.transform.parentValue == null && !o.persistent).ToList()) Engine.DestroyNow(go);
            active = new Scene { buildIndex = index, name = scenes[index].name, isLoaded = true };
            Time.levelLoadTime = Time.time;
            Engine.Build(scenes[index].build);
            op.Complete();
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset() { scenes.Clear(); pending = null; active = new Scene { buildIndex = -1, name = "", isLoaded = true }; sceneLoaded = null; }
    }
}
