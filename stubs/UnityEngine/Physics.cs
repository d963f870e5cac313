// Engine stand-in (UnityEngine): layers, colliders, rigidbodies and the physics queries, computed over the colliders in the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        int mask;
        /// <summary>Unity's built-in layers, then the user layers the game names.</summary>
        public static readonly string[] layerNames = new string[32];
        static LayerMask()
        {
            string[] named = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Board", "Cell", "Input", "TileStage" };
            Array.Copy(named, layerNames, named.Length);
        }
        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int i) => new LayerMask { mask = i };
        public static int NameToLayer(string layerName) => Array.IndexOf(layerNames, layerName);
        public static int GetMask(params string[] names)
        {
            int m = 0;
            foreach (var n in names) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }

    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public abstract class Collider : Component
    {
        public bool enabled = true, isTrigger;
        /// <summary>Distance along the ray (origin o, unit direction d) to this shape grown by radius r, or null.</summary>
        internal abstract float? Cast(Vector3 o, Vector3 d, float r, out Vector3 normal);
        /// <summary>The point of the shape nearest to p.</summary>
        internal abstract Vector3 Closest(Vector3 p);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal Vector3 WorldCenter => transform.TransformPoint(center);
        internal float WorldRadius { get { var s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
        internal override float? Cast(Vector3 o, Vector3 d, float r, out Vector3 normal)
        {
            normal = Vector3.zero;
            Vector3 c = WorldCenter, m = o - c;
            float rr = WorldRadius + r, b = Vector3.Dot(m, d), cc = m.sqrMagnitude - rr * rr;
            if (cc <= 0f) return null; // starts inside: casts ignore it, as Unity's do
            float disc = b * b - cc;
            if (b > 0f || disc < 0f) return null;
            float t = -b - Mathf.Sqrt(disc);
            normal = (o + d * t - c).normalized;
            return t;
        }
        internal override Vector3 Closest(Vector3 p) { Vector3 c = WorldCenter, v = p - c; return v.magnitude <= WorldRadius ? p : c + v.normalized * WorldRadius; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        // Slab test in the box's own space; the sphere radius grows the box (scaled into local units).
        internal override float? Cast(Vector3 o, Vector3 d, float r, out Vector3 normal)
        {
            normal = Vector3.zero;
            Vector3 lo = transform.InverseTransformPoint(o), ld = transform.InverseTransformVector(d), s = transform.lossyScale;
            Vector3 half = size * 0.5f + new Vector3(r / Mathf.Abs(s.x), r / Mathf.Abs(s.y), r / Mathf.Abs(s.z));
            Vector3 min = center - half, max = center + half;
            if (lo.x > min.x && lo.x < max.x && lo.y > min.y && lo.y < max.y && lo.z > min.z && lo.z < max.z) return null;
            float tmin = 0f, tmax = float.MaxValue; int axis = -1; float sign = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(ld[i]) < 1e-9f) { if (lo[i] < min[i] || lo[i] > max[i]) return null; continue; }
                float t1 = (min[i] - lo[i]) / ld[i], t2 = (max[i] - lo[i]) / ld[i], sg = -1f;
                if (t1 > t2) { var x = t1; t1 = t2; t2 = x; sg = 1f; }
                if (t1 > tmin) { tmin = t1; axis = i; sign = sg; }
                tmax = Mathf.Min(tmax, t2);
                if (tmin > tmax) return null;
            }
            if (axis < 0) return null;
            var n = Vector3.zero; n[axis] = sign;
            normal = transform.TransformDirection(n).normalized;
            return tmin;
        }
        internal override Vector3 Closest(Vector3 p)
        {
            Vector3 l = transform.InverseTransformPoint(p), h = size * 0.5f;
            for (int i = 0; i < 3; i++) l[i] = Mathf.Clamp(l[i], center[i] - h[i], center[i] + h[i]);
            return transform.TransformPoint(l);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f, drag;
        public bool useGravity = true, isKinematic, freezeRotation;
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
                // The velocity changes at once, and also on a kinematic body. Unity applies an
                // added force only during the next physics step and ignores it on kinematic
                // bodies, so velocity read straight after AddForce differs from Unity's.
                case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
        }
    }

    /// <summary>
    /// These joints only hold their settings. Simulate never reads them, so no spring or constraint
    /// ever acts on the connected bodies, unlike in Unity.
    /// </summary>
    public class Joint : Component { public Rigidbody connectedBody; public float connectedMassScale = 1f; }
    public class SpringJoint : Joint { public float spring = 10f, damper = 0.2f; }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = ~0;
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static IEnumerable<Collider> Colliders(int mask) =>
            Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy && (mask & (1 << g.layer)) != 0)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();

        static List<RaycastHit> Cast(Vector3 origin, float radius, Vector3 direction, float maxDistance, int mask)
        {
            var d = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (var c in Colliders(mask))
            {
                var t = c.Cast(origin, d, radius, out var n);
                if (t == null || t.Value > maxDistance) continue;
                Vector3 at = origin + d * t.Value;
                hits.Add(new RaycastHit { collider = c, distance = t.Value, normal = n, point = at - n * radius });
            }
            return hits.OrderBy(h => h.distance).ToList();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => First(Cast(origin, 0f, direction, maxDistance, layerMask), out hitInfo);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => First(Cast(origin, radius, direction, maxDistance, layerMask), out hitInfo);
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Cast(origin, radius, direction, maxDistance, layerMask).ToArray();
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers) =>
            Colliders(layerMask).Where(c => (c.Closest(position) - position).magnitude <= radius).ToArray();

        static bool First(List<RaycastHit> hits, out RaycastHit hit) { hit = hits.FirstOrDefault(); return hits.Count > 0; }

        /// <summary>One fixed step: moves non-kinematic bodies by their velocity, under gravity.</summary>
        internal static void Simulate(float dt)
        {
            // Bodies are moved straight along their velocity with no collision response: they pass
            // through colliders, and no OnCollision messages are sent, unlike in Unity.
            foreach (var rb in Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
            {
                if (rb.isKinematic) continue;
                if (rb.useGravity) rb.velocity += gravity * dt;
                rb.velocity *= Mathf.Clamp01(1f - rb.drag * dt);
                rb.transform.position += rb.velocity * dt;
            }
            Triggers();
        }

        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Trigger messages, as Unity sends them: when a moving body's sphere starts to overlap a trigger collider,
        /// OnTriggerEnter goes to the scripts of both objects, each given the other's collider.</summary>
        static void Triggers()
        {
            touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
            var triggers = Colliders(AllLayers).Where(c => c.isTrigger).ToList();
            // Only the sphere colliders of non-kinematic bodies with nonzero velocity are tested
            // against triggers. Unity also reports overlaps for other collider shapes and for
            // kinematic bodies.
            foreach (var rb in Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).Where(r => !r.isKinematic && r.velocity != Vector3.zero).ToList())
                foreach (var sphere in rb.gameObject.components.OfType<SphereCollider>().Where(c => c.enabled && !c.destroyed).ToList())
                    foreach (var trigger in triggers.Where(t => t.gameObject != sphere.gameObject))
                    {
                        bool overlaps = (trigger.Closest(sphere.WorldCenter) - sphere.WorldCenter).magnitude <= sphere.WorldRadius;
                        // Leaving a trigger only forgets the pair. No OnTriggerExit or
                        // OnTriggerStay is ever sent, unlike in Unity.
                        if (!overlaps) { touching.Remove((sphere, trigger)); continue; }
                        if (!touching.Add((sphere, trigger))) continue;
                        foreach (var b in sphere.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.CallByName(b, "OnTriggerEnter", new object[] { trigger }, true);
                        foreach (var b in trigger.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.CallByName(b, "OnTriggerEnter", new object[] { sphere }, true);
                    }
        }
    }
}
