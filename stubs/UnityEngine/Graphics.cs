// Stand-in for the Unity engine: Renderer, SpriteRenderer, Sprite, Material, Shader, Texture,
// Texture2D and Gradient. Nothing is drawn: they hold the values that the code sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

    public partial class Shader : Object
    {
        /// <summary>
        /// Every name gives a new Shader here, so the result is never null; Unity returns null when
        /// no shader of that name exists.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public partial class Material : Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = 2000;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; renderQueue = source.renderQueue;
            foreach (var pair in source.values) values[pair.Key] = pair.Value;
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        /// <summary>
        /// True only for names that were set on this material or copied from its source; Unity
        /// answers from the properties the shader declares, whether or not they were set.
        /// </summary>
        public bool HasProperty(string name) { return values.ContainsKey(name); }
        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { return values.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetInt(string name, int value) { values[name] = (float)value; }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetColor(string name, Color value) { values[name] = value; }
        public Color GetColor(string name) { return values.TryGetValue(name, out object v) && v is Color c ? c : Color.white; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public Texture GetTexture(string name) { return values.TryGetValue(name, out object v) ? v as Texture : null; }
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }
    }

    public partial class Renderer : Component
    {
        private Material[] _materials = new Material[0];
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";

        public Material sharedMaterial
        {
            get { return _materials.Length > 0 ? _materials[0] : null; }
            set { if (_materials.Length == 0) _materials = new Material[1]; _materials[0] = value; }
        }
        // As in Unity, reading material gives this renderer its own copy of the shared one.
        public Material material
        {
            get
            {
                Material m = sharedMaterial;
                // The copy keeps the source's name unchanged, while Unity names the renderer's
                // instance with " (Instance)" added.
                if (m != null && !owned.Contains(m)) { m = new Material(m); owned.Add(m); sharedMaterial = m; }
                return m;
            }
            set { sharedMaterial = value; }
        }
        private readonly List<Material> owned = new List<Material>();
    }

    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public struct GradientColorKey
    {
        public Color color; public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha; public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public partial class Gradient
    {
        public GradientColorKey[] colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        public GradientAlphaKey[] alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        // Linear blend between the keys around the time.
        public Color Evaluate(float time)
        {
            Color c = Blend(colorKeys.Length, i => colorKeys[i].time, i => colorKeys[i].color, time);
            float a = Blend(alphaKeys.Length, i => alphaKeys[i].time, i => new Color(0f, 0f, 0f, alphaKeys[i].alpha), time).a;
            return new Color(c.r, c.g, c.b, a);
        }
        private static Color Blend(int n, System.Func<int, float> timeAt, System.Func<int, Color> valueAt, float t)
        {
            if (n == 0) return Color.white;
            if (t <= timeAt(0)) return valueAt(0);
            for (int i = 1; i < n; i++)
                if (t <= timeAt(i))
                {
                    float span = timeAt(i) - timeAt(i - 1);
                    return Color.Lerp(valueAt(i - 1), valueAt(i), span > 0f ? (t - timeAt(i - 1)) / span : 1f);
                }
            return valueAt(n - 1);
        }
    }
}
