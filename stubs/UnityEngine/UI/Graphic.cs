// Stand-in for the Unity engine: the UI graphics (UnityEngine.UI Graphic, MaskableGraphic, Image,
// Text, RawImage), Font and CanvasGroup. Nothing is drawn: they hold their colour, sprite, text
// and texture values for the code and the tests to read.
namespace UnityEngine
{
    public partial class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    public partial class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract partial class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
        private static Material s_defaultMaterial;
        protected Material m_Material;
        private Color m_Color = Color.white;

        public static Material defaultGraphicMaterial { get { return s_defaultMaterial ?? (s_defaultMaterial = new Material(Shader.Find("UI/Default"))); } }
        public virtual Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }
        public virtual Material material { get { return m_Material ?? defaultGraphicMaterial; } set { m_Material = value; SetMaterialDirty(); } }

        public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// Both dirty methods are empty here, so nothing is rebuilt, while in Unity they mark the
        /// graphic for the next canvas rebuild.
        /// </summary>
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
    }

    public abstract partial class MaskableGraphic : Graphic
    {
    }

    public partial class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        private Sprite m_Sprite;
        public Type type = Type.Simple;
        public float fillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetAllDirty(); } }
    }

    public partial class Text : MaskableGraphic
    {
        private string m_Text = "";
        public Font font;
        public int fontSize = 14;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; SetVerticesDirty(); } }
    }

    public partial class RawImage : MaskableGraphic
    {
        private Texture m_Texture;

        public Texture texture { get { return m_Texture; } set { m_Texture = value; SetMaterialDirty(); } }
    }
}
