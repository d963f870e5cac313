// Engine stand-in (UnityEngine): the player loop, coroutines, Time and Instantiate's cloning.
//
// The host drives the game frame by frame with UnityEngine.Engine:
//   Engine.Step(float dt)              one frame of dt seconds (unscaled): Start, FixedUpdate, Update, Invoke,
//                                      coroutines, LateUpdate, end-of-frame coroutines, deferred Destroy, scene loads.
//   Engine.RunFrames(int n, float dt)  n such frames.
//   Engine.RunUntil(Func<bool>, ...)   frames until the condition holds (or a frame limit is reached).
//   Engine.Reset()                     drops every object, scene builder and timer (for tests).
// Scenes are code: SceneManager.Register(buildIndex, name, builder); SceneManager.LoadScene(i) then builds it.
// Exceptions thrown by the game's callbacks are logged (as Unity does) and kept in Engine.errors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        static List<Component> deferredAwake;
        public static readonly List<Exception> errors = new List<Exception>();
        internal enum Phase { Update, EndOfFrame }

        internal class PendingInvoke { public MonoBehaviour target; public string method; public float at; public int frame; }

        public static void Step(float dt)
        {
            Time.BeginFrame(dt);
            RunStarts();
            // Every fixed step the frame covers runs here with no upper bound, so one long dt can
            // run many steps; Unity caps the time a frame catches up with Time.maximumDeltaTime.
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-6f)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                // During these calls Time.time and Time.deltaTime keep the frame's values, while
                // Unity returns fixedTime and fixedDeltaTime inside FixedUpdate.
                foreach (var b in Live()) if (b.isOn) Call(b, "FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
            }
            foreach (var b in Live()) if (b.isOn) Call(b, "Update");
            foreach (var i in invokes.Where(i => i.at <= Time.time && i.frame < Time.frameCount).ToList())
            {
                invokes.Remove(i);
                if (i.target != null && i.target.go.IsLive) CallByName(i.target, i.method, null);
            }
            RunCoroutines(Phase.Update);
            RunStarts();
            foreach (var b in Live()) if (b.isOn) Call(b, "LateUpdate");
            RunCoroutines(Phase.EndOfFrame);
            foreach (var d in pendingDestroy.Where(d => d.at <= Time.time).ToList()) { pendingDestroy.Remove(d); DestroyNow(d.obj); }
            SceneManager.RunPendingLoad();
            Input.EndFrame();
        }

        public static void RunFrames(int n, float dt = 1f / 60f) { for (int i = 0; i < n; i++) Step(dt); }

        /// <summary>Steps frames until the condition holds; returns false if maxFrames passed first.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames = 10000, float dt = 1f / 60f)
        {
            for (int i = 0; i < maxFrames; i++) { if (done()) return true; Step(dt); }
            return done();
        }

        public static void Reset()
        {
            // Scripts are disabled first, as Unity does when it unloads them, so none stays subscribed to static events.
            foreach (var mb in behaviours.ToList()) if (!mb.IsDead) Disable(mb, true);
            foreach (var go in objects.ToList()) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); pendingStart.Clear(); pendingDestroy.Clear();
            errors.Clear(); deferredAwake = null;
            SceneManager.Reset(); Time.Reset(); Input.Reset(); Resources.Reset(); Networking.UnityWebRequest.servers.Clear();
            Amazon.UnityMainThreadDispatcher.Reset();
        }

        /// <summary>Runs build with Awake/OnEnable held back until it returns, as a loading scene does, so the
        /// builder can wire fields first.</summary>
        public static void Build(Action build)
        {
            var outer = deferredAwake;
            deferredAwake = new List<Component>();
            try { build(); }
            finally
            {
                var list = deferredAwake;
                deferredAwake = outer;
                foreach (var c in list) if (!c.IsDead && c.go.IsLive) Wake(c);
            }
        }

        static IEnumerable<MonoBehaviour> Live() => behaviours.Where(b => b.isOn && b.started && !b.IsDead).ToList();

        static void RunStarts()
        {
            while (pendingStart.Count > 0)
            {
                var list = pendingStart.ToList();
                pendingStart.Clear();
                foreach (var b in list)
                {
                    b.startQueued = false;
                    if (b.started || b.IsDead || !b.isOn) continue;
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator e) b.StartCoroutine(e);
                }
            }
        }

        // ---- lifecycle ----

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb) behaviours.Add(mb);
            if (c.go.isAsset) return;
            if (deferredAwake != null) deferredAwake.Add(c);
            else if (c.go.IsLive) Wake(c);
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabledValue && !mb.IsDead && mb.go.IsLive) Enable(mb);
        }

        internal static void Enable(MonoBehaviour mb)
        {
            if (mb.isOn) return;
            if (!mb.awoken) { Wake(mb); return; }
            mb.isOn = true;
            Call(mb, "OnEnable");
            if (!mb.started && !mb.startQueued) { mb.startQueued = true; pendingStart.Add(mb); }
        }

        internal static void Disable(MonoBehaviour mb, bool deactivated)
        {
            if (deactivated) foreach (var co in mb.coroutines.ToArray()) co.Stop();
            if (!mb.isOn) return;
            mb.isOn = false;
            Call(mb, "OnDisable");
        }

        internal static void HierarchyActivationChanged(GameObject root)
        {
            if (root.isAsset || root.destroyed) return;
            bool on = root.activeInHierarchy;
            void Walk(GameObject g)
            {
                if (g.activeSelfValue == false && g != root) return;
                foreach (var c in g.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || c.IsDead) continue;
                    if (on) { if (deferredAwake != null) deferredAwake.Add(mb); else Wake(mb); }
                    else Disable(mb, true);
                }
                foreach (var ch in g.transform.children.ToArray()) Walk(ch.go);
            }
            Walk(root);
        }

        internal static void DestroyLater(Object obj, float t)
        {
            if (!pendingDestroy.Any(d => ReferenceEquals(d.obj, obj))) pendingDestroy.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            switch (obj)
            {
                case GameObject go:
                    foreach (var ch in go.transform.children.ToArray()) DestroyNow(ch.go);
                    foreach (var c in go.components.ToArray()) { if (c is MonoBehaviour mb) EndBehaviour(mb); c.destroyed = true; }
                    go.destroyed = true;
                    go.transform.parentValue?.children.Remove(go.transform);
                    objects.Remove(go);
                    break;
                case Transform _:
                    Debug.LogError("Can't destroy Transform component. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                    break;
                case Component c:
                    if (c is MonoBehaviour m) EndBehaviour(m);
                    c.destroyed = true;
                    c.go.components.Remove(c);
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void EndBehaviour(MonoBehaviour mb)
        {
            Disable(mb, true);
            if (mb.awoken && !mb.go.isAsset) Call(mb, "OnDestroy");
            invokes.RemoveAll(i => i.target == mb);
            behaviours.Remove(mb);
        }

        internal static IEnumerable<object> Find(Type type)
        {
            foreach (var go in objects.ToList())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (var c in go.components.ToList()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---- reflection calls ----

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            if (methods.TryGetValue((type, name, argCount), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount);
            return methods[(type, name, argCount)] = m;
        }

        static object Call(MonoBehaviour b, string name) => CallByName(b, name, null, true);

        /// <summary>Calls the instance method of that name (any access), logging what it throws.</summary>
        internal static object CallByName(object target, string name, object[] args, bool optional = false)
        {
            var m = FindMethod(target.GetType(), name, args?.Length ?? 0);
            if (m == null)
            {
                if (!optional) Debug.LogError($"Trying to call method {target.GetType().Name}.{name} that does not exist.");
                return null;
            }
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        internal static void Report(Exception e) { errors.Add(e); Debug.LogException(e); }

        /// <summary>Sends OnApplicationPause(paused) to every live script, as the device does.</summary>
        public static void SendApplicationPause(bool paused) { foreach (var b in behaviours.Where(b => b.isOn).ToList()) CallByName(b, "OnApplicationPause", new object[] { paused }, true); }

        /// <summary>Sends OnApplicationQuit to every live script, as the player does before it closes.</summary>
        public static void SendApplicationQuit() { foreach (var b in behaviours.Where(b => b.isOn).ToList()) CallByName(b, "OnApplicationQuit", null, true); }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            owner.coroutines.Add(co);
            coroutines.Add(co);
            co.Advance();
            return co;
        }

        static void RunCoroutines(Phase phase)
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done) { coroutines.Remove(co); continue; }
                if (co.owner.IsDead) { co.Stop(); continue; }
                if (co.Ready(phase)) co.Advance();
            }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        object waitOn;
        int readyFrame;
        float readyTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

        internal void Stop() { done = true; stack.Clear(); owner.coroutines.Remove(this); }

        internal bool Ready(Engine.Phase phase)
        {
            if (Time.frameCount < readyFrame) return false;
            switch (waitOn)
            {
                case WaitForEndOfFrame _: return phase == Engine.Phase.EndOfFrame;
                case WaitForSeconds w: return phase == Engine.Phase.Update && Time.time >= readyTime;
                case WaitForSecondsRealtime w: return phase == Engine.Phase.Update && Time.realtimeSinceStartup >= readyTime;
                case Coroutine c: return c.done;
                case AsyncOperation a: return a.isDone;
                case CustomYieldInstruction c: return phase == Engine.Phase.Update && !c.keepWaiting;
                default: return phase == Engine.Phase.Update;
            }
        }

        internal void Advance()
        {
            while (!done && stack.Count > 0)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.Report(e); Stop(); return; }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                var y = top.Current;
                waitOn = y;
                readyFrame = Time.frameCount + 1;
                switch (y)
                {
                    case IEnumerator nested when !(y is CustomYieldInstruction): stack.Push(nested); waitOn = null; continue;
                    case WaitForSeconds w: readyTime = Time.time + w.seconds; break;
                    case WaitForSecondsRealtime w: readyTime = Time.realtimeSinceStartup + w.waitTime; break;
                    case WaitForEndOfFrame _: readyFrame = Time.frameCount; break;
                    case Coroutine c when c.done: continue;
                    case AsyncOperation a when a.isDone: readyFrame = Time.frameCount; break;
                    case CustomYieldInstruction c when !c.keepWaiting: continue;
                }
                return;
            }
            if (stack.Count == 0) Stop();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    /// <summary>
    /// This class has no constructor that takes a time, unlike Unity's
    /// WaitForSecondsRealtime(float). The wait comes from the waitTime field, which
    /// Coroutine.Advance reads when the object is yielded. The until field is never set and stays
    /// 0, so keepWaiting reads false at once, where Unity's stays true until the time has passed.
    /// </summary>
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime;
        readonly float until;
        public override bool keepWaiting => Time.realtimeSinceStartup < until;
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone => done;
        /// <summary>
        /// Progress jumps from 0 to 1 on completion here; Unity reports intermediate values while
        /// the operation runs.
        /// </summary>
        public float progress => done ? 1f : 0f;
        internal void Complete() { done = true; }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Real time here is the sum of the unscaled dt values given to Engine.Step, not the wall
        /// clock Unity reads, so the frames a host steps decide it.
        /// </summary>
        public static float realtimeSinceStartup => unscaledTime;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void BeginFrame(float dt)
        {
            frameCount++;
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
        }
        internal static void Reset() { deltaTime = time = unscaledTime = fixedTime = 0; frameCount = 0; timeScale = 1; fixedDeltaTime = 0.02f; }
    }

    /// <summary>Instantiate: clones a GameObject tree the way Unity's serializer does.</summary>
    static class Cloner
    {
        internal static T Instantiate<T>(T original, Transform parent, bool worldSpace, Vector3? pos, Quaternion? rot) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null) return (T)original.CloneAsset();

            var map = new Dictionary<Object, Object>();
            GameObject clone = null;
            Engine.Build(() =>
            {
                clone = CloneTree(srcGo, map);
                clone.name = srcGo.name + "(Clone)";
                if (parent != null) clone.transform.SetParent(parent, worldSpace);
                if (pos.HasValue) clone.transform.position = pos.Value;
                if (rot.HasValue) clone.transform.rotation = rot.Value;
                foreach (var pair in map.ToList()) if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
            });
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false, src.transform is RectTransform) { layer = src.layer, tag = src.tag, activeSelfValue = src.activeSelfValue };
            map[src] = go;
            var t = go.transform;
            CopyAll(src.transform, t, map, typeof(Transform));
            t.lp = src.transform.lp; t.lr = src.transform.lr; t.ls = src.transform.ls;
            map[src.transform] = t;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = go;
                if (c is Behaviour b) ((Behaviour)n).enabledValue = b.enabledValue;
                go.components.Add(n);
                map[c] = n;
                Engine.ComponentAdded(n);
            }
            foreach (var ch in src.transform.children)
            {
                var cg = CloneTree(ch.go, map);
                cg.transform.parentValue = t;
                t.children.Add(cg.transform);
            }
            return go;
        }

        static readonly Assembly engine = typeof(Object).Assembly;
        static readonly HashSet<Type> baseTypes = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(ScriptableObject) };

        /// <summary>Stand-in (stubs) types copy all their non-readonly state; the game's scripts copy Unity-serialized fields only
        /// (public or [SerializeField], not static/readonly/[NonSerialized]), so private state keeps its initial value.</summary>
        static void CopyFields(Component src, Object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && !baseTypes.Contains(t); t = t.BaseType)
            {
                bool all = t.Assembly == engine;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (all ? !f.IsInitOnly : JsonUtility.IsSerialized(f)) f.SetValue(dst, Copy(f.GetValue(src), map));
            }
        }

        static void CopyAll(Transform src, Transform dst, Dictionary<Object, Object> map, Type stop)
        {
            for (var t = src.GetType(); t != stop; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(dst, f.GetValue(src));
        }

        static object Copy(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var n) ? n : o;
                case string _: return v;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(Copy(a.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(Copy(x, map));
                    return nl;
            }
            var type = v.GetType();
            if (type.IsValueType || !type.IsSerializable || type.IsGenericType) return v;
            object copy;
            try { copy = Activator.CreateInstance(type, true); } catch { return v; }
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (JsonUtility.IsSerialized(f)) f.SetValue(copy, Copy(f.GetValue(v), map));
            return copy;
        }
    }
}
