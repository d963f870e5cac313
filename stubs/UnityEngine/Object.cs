// Engine stand-in (UnityEngine): the object model -- Object, GameObject, Component, Transform, Behaviour, MonoBehaviour, ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;
        string _name;

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => _name;
        internal virtual void SetName(string value) => _name = value;
        internal virtual bool IsDead => destroyed;

        // Unity's rule: a destroyed object compares equal to null and converts to false.
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.IsDead;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && IsDead;
        public override int GetHashCode() => id;
        public override string ToString() => IsDead ? "null" : $"{name} ({GetType().FullName})";

        internal Object CloneAsset() { var c = (Object)MemberwiseClone(); c.id = ++nextId; c.destroyed = false; return c; }

        public static T Instantiate<T>(T original) where T : Object => Cloner.Instantiate(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Cloner.Instantiate(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object => Cloner.Instantiate(original, parent, instantiateInWorldSpace, null, null);

        /// <summary>Destroyed at the end of the current frame (or after t seconds of game time).</summary>
        public static void Destroy(Object obj, float t = 0f) { if (obj != null) Engine.DestroyLater(obj, t); }
        /// <summary>
        /// allowDestroyingAssets is ignored in this stub. Unity reports an error and does not
        /// destroy an asset unless that argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) { if (obj != null) Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            if (go.transform.parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            go.persistent = true;
        }

        /// <summary>First match among active scene objects; T may be a class, a base class or an interface.</summary>
        public static T FindObjectOfType<T>() => Engine.Find(typeof(T)).OfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() => Engine.Find(typeof(T)).OfType<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type) => Engine.Find(type).OfType<Object>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset, persistent, activeSelfValue = true;
        /// <summary>
        /// layer and tag are plain fields with no checks in this stub; Unity rejects a layer
        /// outside 0 to 31 and a tag that is not defined in the project's tag list.
        /// </summary>
        public int layer;
        public string tag = "Untagged";
        public Transform transform { get; internal set; }

        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false) { foreach (var t in components) AddComponent(t); }
        internal GameObject(string name, bool asset, bool rect = false)
        {
            this.name = name;
            isAsset = asset;
            transform = rect ? new RectTransform() : new Transform();
            transform.go = this;
            this.components.Add(transform);
            if (!asset) Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && (transform.parentValue == null || transform.parentValue.go.activeInHierarchy);
        internal bool IsLive => !isAsset && !destroyed && activeInHierarchy;

        public void SetActive(bool value)
        {
            if (value == activeSelfValue) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (was != activeInHierarchy) Engine.HierarchyActivationChanged(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!rc.m_Type0.IsAbstract && GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            if (type == typeof(Transform)) return transform;
            if (typeof(RectTransform).IsAssignableFrom(type))
            {
                if (transform is RectTransform rt) return rt;
                var n = new RectTransform { go = this };
                transform.MoveTo(n);
                components[0] = n;
                transform = n;
                return n;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { foreach (var c in components) if (c is T t) return t; return default; }
        public Component GetComponent(Type type) { foreach (var c in components) if (type.IsInstanceOfType(c)) return c; return null; }
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            void Walk(GameObject g)
            {
                if (!includeInactive && !g.activeInHierarchy) return;
                list.AddRange(g.components.OfType<T>());
                foreach (var ch in g.transform.children) Walk(ch.go);
            }
            Walk(this);
            return list.ToArray();
        }
        public T GetComponentInParent<T>() => GetComponentsInParent<T>().FirstOrDefault();
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            for (var t = transform; t != null; t = t.parentValue)
                if (includeInactive || t.go.activeInHierarchy) list.AddRange(t.go.components.OfType<T>());
            return list.ToArray();
        }

        /// <summary>An active scene object by name, or by path "a/b/c" from a root.</summary>
        public static GameObject Find(string name)
        {
            foreach (var go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (name.Contains("/")) { if (go.transform.parentValue == null) { var t = go.transform.Find(name.Substring(name.IndexOf('/') + 1)); if (t != null && name.StartsWith(go.name + "/") && t.go.activeInHierarchy) return t.go; } }
                else if (go.name == name) return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        internal override string GetName() => go?.name;
        internal override void SetName(string value) => go.name = value;
        internal override bool IsDead => destroyed || (go != null && go.destroyed);
        /// <summary>
        /// This is a plain string comparison in this stub, so an undefined tag just gives false;
        /// Unity reports that the tag is not defined.
        /// </summary>
        public bool CompareTag(string t) => go.tag == t;
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (this is MonoBehaviour mb && go != null && go.IsLive) { if (value) Engine.Enable(mb); else Engine.Disable(mb, false); }
            }
        }
        public bool isActiveAndEnabled => enabledValue && go != null && go.activeInHierarchy;
    }

    /// <summary>Lifecycle methods (Awake, OnEnable, Start, Update, FixedUpdate, LateUpdate, OnDisable, OnDestroy) are
    /// found by name on the script, whatever their access, and called by the player loop in Engine.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, isOn, startQueued;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (go == null || !go.IsLive)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            return Engine.StartCoroutine(this, routine);
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(Engine.CallByName(this, methodName, null) as IEnumerator);
        public void StopCoroutine(Coroutine routine) => routine?.Stop();
        public void StopCoroutine(IEnumerator routine) { foreach (var c in coroutines.ToArray()) if (c.root == routine) c.Stop(); }
        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) c.Stop(); }

        /// <summary>Calls the method of that name after time seconds (scaled game time).</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.PendingInvoke { target = this, method = methodName, at = Time.time + time, frame = Time.frameCount });
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            Engine.CallByName(so, "Awake", null, true);
            Engine.CallByName(so, "OnEnable", null, true);
            return so;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Vector3 lp;
        internal Quaternion lr = Quaternion.identity;
        internal Vector3 ls = Vector3.one;
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        internal void MoveTo(Transform n)
        {
            n.lp = lp; n.lr = lr; n.ls = ls; n.parentValue = parentValue;
            n.children.AddRange(children);
            foreach (var c in children) c.parentValue = n;
            if (parentValue != null) parentValue.children[parentValue.children.IndexOf(this)] = n;
            destroyed = true;
        }

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Matrix4x4 localToWorldMatrix => parentValue == null ? Matrix4x4.TRS(lp, lr, ls) : parentValue.localToWorldMatrix * Matrix4x4.TRS(lp, lr, ls);
        public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
        public Vector3 position
        {
            get => parentValue == null ? lp : parentValue.localToWorldMatrix.MultiplyPoint3x4(lp);
            set => lp = parentValue == null ? value : parentValue.worldToLocalMatrix.MultiplyPoint3x4(value);
        }
        public Quaternion rotation
        {
            get => parentValue == null ? lr : parentValue.rotation * lr;
            set => lr = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value;
        }
        public Vector3 lossyScale => parentValue == null ? ls : Vector3.Scale(parentValue.lossyScale, ls);
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
        public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 InverseTransformVector(Vector3 v) => worldToLocalMatrix.MultiplyVector(v);

        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) { var d = worldPosition - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp); }

        public Transform parent { get => parentValue; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.parentValue != null) t = t.parentValue; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentValue) if (t == p) return true; return false; }
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
        /// <summary>
        /// For a root transform this returns without moving anything; in Unity it reorders the
        /// object among the scene's root objects.
        /// </summary>
        public void SetSiblingIndex(int i) { if (parentValue == null) return; var l = parentValue.children; l.Remove(this); l.Insert(Mathf.Clamp(i, 0, l.Count), this); }
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        /// <summary>A child by name, or by path "a/b" below this transform.</summary>
        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this || (p != null && p.IsChildOf(this)) || p == parentValue) return;
            bool was = go.activeInHierarchy;
            Vector3 wp = position, wsc = lossyScale; Quaternion wr = rotation;
            parentValue?.children.Remove(this);
            parentValue = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                if (p == null) ls = wsc;
                else { var s = p.lossyScale; ls = new Vector3(Div(wsc.x, s.x), Div(wsc.y, s.y), Div(wsc.z, s.z)); }
            }
            if (was != go.activeInHierarchy) Engine.HierarchyActivationChanged(go);
        }
        static float Div(float a, float b) => b == 0f ? 0f : a / b;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f), pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition, sizeDelta = new Vector2(100, 100);
        public Vector2 offsetMin { get => anchoredPosition - Vector2.Scale(sizeDelta, pivot); set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); } }
        public Vector2 offsetMax { get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); } }
    }
}
