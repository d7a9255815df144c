// Stand-in for the Unity engine: RectTransform, the rect maths of UI objects (anchors, pivot,
// sizeDelta, anchoredPosition, rect and corners) worked out from the parent RectTransform.
namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
        private Vector2 _anchorMin = new Vector2(0.5f, 0.5f), _anchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 _sizeDelta = new Vector2(100f, 100f), _pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform() { }

        public Vector2 pivot { get { return _pivot; } set { Keep(() => _pivot = value); } }
        public Vector2 sizeDelta { get { return _sizeDelta; } set { Keep(() => _sizeDelta = value); } }

        // The pivot's offset from the anchors' reference point.
        public Vector2 anchoredPosition
        {
            get { Vector3 p = localPosition; return new Vector2(p.x, p.y) - AnchorReference(); }
            set { Vector2 r = AnchorReference(); localPosition = new Vector3(value.x + r.x, value.y + r.y, localPosition.z); }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = Size();
                return new Rect(-_pivot.x * size.x, -_pivot.y * size.y, size.x, size.y);
            }
        }

        // bottom-left, top-left, top-right, bottom-right, in local space.
        public void GetLocalCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin, 0f);
            corners[1] = new Vector3(r.xMin, r.yMax, 0f);
            corners[2] = new Vector3(r.xMax, r.yMax, 0f);
            corners[3] = new Vector3(r.xMax, r.yMin, 0f);
        }

        public enum Axis { Horizontal = 0, Vertical = 1 }

        private Vector2 ParentSize() { return parent is RectTransform p ? p.Size() : Vector2.zero; }
        private Vector2 Size() { return _sizeDelta + Vector2.Scale(ParentSize(), _anchorMax - _anchorMin); }

        private Vector2 AnchorReference()
        {
            if (!(parent is RectTransform p)) return Vector2.zero;
            Rect pr = p.rect;
            Vector2 a = _anchorMin + Vector2.Scale(_anchorMax - _anchorMin, _pivot);
            return new Vector2(pr.x + pr.width * a.x, pr.y + pr.height * a.y);
        }

        // Anchors, pivot and size change the rect, not where the anchored position says the pivot is.
        private void Keep(System.Action change)
        {
            Vector2 a = anchoredPosition;
            change();
            anchoredPosition = a;
        }

        internal override void CopyLocal(Transform src)
        {
            base.CopyLocal(src);
            if (src is RectTransform r) { _anchorMin = r._anchorMin; _anchorMax = r._anchorMax; _sizeDelta = r._sizeDelta; _pivot = r._pivot; }
        }
    }
}

namespace UnityEngine
{
    public partial struct Vector2
    {
        public static Vector2 Scale(Vector2 a, Vector2 b) { return new Vector2(a.x * b.x, a.y * b.y); }
    }
}
