// Engine stand-in (UnityEngine): camera projections and the screen; renderers, materials, textures, sprites,
// animators and particles only keep what they are given (nothing is drawn).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Both sizes are fixed and read-only. In Unity they follow the actual display or window.
    /// </summary>
    public static class Screen
    {
        /// <summary>A portrait phone's.</summary>
        public static int width { get; } = 1080;
        public static int height { get; } = 1920;
    }

    /// <summary>A camera looks down its +z axis; viewport (0,0)-(1,1) maps onto the screen's pixels.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, orthographicSize = 5f, nearClipPlane = 0.3f;
        public bool orthographic;
        float? aspectValue;
        public float aspect { get => aspectValue ?? (float)pixelWidth / pixelHeight; set => aspectValue = value; }
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>The first enabled, active camera tagged "MainCamera".</summary>
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        // Half extents of the view at distance z (in camera space).
        Vector2 Half(float z)
        {
            float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }
        Vector3 ToCamera(Vector3 world) => Quaternion.Inverse(transform.rotation) * (world - transform.position);
        Vector3 FromCamera(Vector3 local) => transform.position + transform.rotation * local;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var l = ToCamera(position);
            var h = Half(l.z);
            return new Vector3(0.5f + l.x / (2f * h.x), 0.5f + l.y / (2f * h.y), l.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            var h = Half(p.z);
            return FromCamera(new Vector3((p.x - 0.5f) * 2f * h.x, (p.y - 0.5f) * 2f * h.y, p.z));
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { var v = WorldToViewportPoint(position); return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z);
        public Ray ViewportPointToRay(Vector3 p)
        {
            var near = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
            return new Ray(near, orthographic ? transform.forward : near - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
    }

    public class Shader : Object
    {
    }

    public class ShaderVariantCollection : Object
    {
        /// <summary>
        /// Does nothing here. In Unity this call prepares the collection's shader variants.
        /// </summary>
        public void WarmUp() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader;
        public Material(Shader shader) { this.shader = shader; name = shader?.name; }
        public Material(Material source) { shader = source.shader; name = source.name; props = new Dictionary<string, object>(source.props); }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        /// <summary>The common shader properties, and any the game has set.</summary>
        public bool HasProperty(string n) => n == "_Color" || n == "_MainTex" || props.ContainsKey(n);
        public void SetTexture(string n, Texture t) => props[n] = t;
        public void SetColor(string n, Color c) => props[n] = c;
        public Color GetColor(string n) => props.TryGetValue(n, out var v) && v is Color c ? c : Color.white;
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>Keeps the bytes and reads the image size from a PNG or JPEG header; false for anything else.</summary>
        public bool LoadImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 24) return false;
            if (bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = BE(bytes, 16); height = BE(bytes, 20);
            }
            else if (bytes[0] == 0xFF && bytes[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < bytes.Length && bytes[i] == 0xFF)
                {
                    byte marker = bytes[i + 1];
                    int len = (bytes[i + 2] << 8) | bytes[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3) { height = (bytes[i + 5] << 8) | bytes[i + 6]; width = (bytes[i + 7] << 8) | bytes[i + 8]; break; }
                    i += 2 + len;
                }
            }
            else return false;
            return true;
        }
        static int BE(byte[] b, int i) => (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
    }

    public class Sprite : Object
    {
        /// <summary>
        /// The rect, pivot and pixelsPerUnit are ignored, and the sprite keeps no reference to the
        /// texture, only its name. A Unity sprite holds the texture region it was made from.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) => new Sprite { name = texture?.name };
    }

    public class Renderer : Component
    {
        Material[] mats = { new Material((Shader)null) };
        bool instanced;
        /// <summary>Reading material(s) gives this renderer its own copies, as Unity does.</summary>
        public Material material { get { Instance(); return mats[0]; } set { mats[0] = value; instanced = true; } }
        public Material[] materials { get { Instance(); return mats.ToArray(); } set { mats = value.ToArray(); instanced = true; } }
        public Material sharedMaterial { get => mats[0]; set => mats[0] = value; }
        void Instance() { if (instanced) return; mats = mats.Select(m => m == null ? null : new Material(m)).ToArray(); instanced = true; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }
    public class MeshRenderer : Renderer { }
    public class TrailRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        public void Play() => Play(true);
        /// <summary>
        /// Emits nothing, with or without children, where Unity would start the system's particles.
        /// </summary>
        public void Play(bool withChildren) { }
    }

    /// <summary>Records the triggers the game sets (in order); other parameters are dropped.</summary>
    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public bool logWarnings = true;
        public void SetTrigger(string name) => triggers.Add(name);
        public void SetBool(string name, bool value) { }
        public void SetInteger(string name, int value) { }
    }

    /// <summary>
    /// Only one anchor exists here, while Unity's TextAnchor has nine.
    /// </summary>
    public enum TextAnchor { UpperRight }

    public class GUIStyleState { public Color textColor; }
    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }
    /// <summary>Immediate-mode GUI: nothing is drawn.</summary>
    public static class GUI
    {
        public static int depth;
        public static void Label(Rect position, string text, GUIStyle style) { }
    }
}
