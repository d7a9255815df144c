// Stand-in for the Unity engine: ScrollRect. The user's drag moves the content (here the host or a
// test moves it); at the end of each frame a moved content raises onValueChanged with the
// normalized scroll position, as the engine's ScrollRect does.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        public RectTransform content;
        public bool horizontal = true;
        public bool vertical = true;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        private Vector3 lastContentPosition;

        // 0 at the left and bottom edges of the content, 1 at the right and top.
        public Vector2 normalizedPosition
        {
            get
            {
                Rect view = ((RectTransform)transform).rect, c = content.rect;
                Vector2 min = (Vector2)content.localPosition + c.min;
                return new Vector2(Ratio(view.xMin - min.x, c.width - view.width), Ratio(view.yMin - min.y, c.height - view.height));
            }
        }

        private static float Ratio(float offset, float room) { return room <= 0f ? 0f : offset / room; }

        void OnEnable() { if (content != null) lastContentPosition = content.localPosition; }

        void LateUpdate()
        {
            if (content == null || content.localPosition == lastContentPosition) return;
            lastContentPosition = content.localPosition;
            onValueChanged.Invoke(normalizedPosition);
        }
    }
}
