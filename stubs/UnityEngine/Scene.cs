// Engine stand-in (UnityEngine.SceneManagement): scenes are builders the host registers per build index.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    /// <summary>Loading a scene (at the end of the frame, as Unity does) destroys every root object not kept by
    /// DontDestroyOnLoad, then runs the builder registered for that index, holding Awake/OnEnable back until it returns.</summary>
    public static class SceneManager
    {
        class Entry { public string name; public Action build; }
        static readonly Dictionary<int, Entry> scenes = new Dictionary<int, Entry>();
        static Scene active = new Scene { buildIndex = -1, name = "" };
        static (int index, AsyncOperation op)? pending;

        /// <summary>Host: the objects of scene buildIndex are made by build.</summary>
        public static void Register(int buildIndex, string name, Action build) => scenes[buildIndex] = new Entry { name = name, build = build };

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Queue(sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Queue(sceneBuildIndex);

        static AsyncOperation Queue(int index)
        {
            if (!scenes.ContainsKey(index)) { Debug.LogError($"Scene with build index {index} couldn't be loaded because it has not been added to the build settings."); return null; }
            var op = new AsyncOperation();
            pending = (index, op);
            return op;
        }

        internal static void RunPendingLoad()
        {
            if (pending == null) return;
            var (index, op) = pending.Value;
            pending = null;
            foreach (var go in Engine.objects.Where(o => o.transform.parentValue == null && !o.persistent).ToList()) Engine.DestroyNow(go);
            active = new Scene { buildIndex = index, name = scenes[index].name };
            Engine.Build(scenes[index].build);
            op.Complete();
        }

        internal static void Reset() { scenes.Clear(); pending = null; active = new Scene { buildIndex = -1, name = "" }; }
    }
}
