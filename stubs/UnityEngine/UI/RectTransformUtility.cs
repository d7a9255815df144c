// Stand-in for the Unity engine: RectTransformUtility, screen points projected onto a rect's plane
// along the camera's ray (straight into the screen for an overlay canvas, camera null).
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            ScreenRay(cam, screenPoint, out Vector3 origin, out Vector3 dir);
            Vector3 normal = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(dir, normal);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float enter = Vector3.Dot(rect.position - origin, normal) / denom;
            if (enter < 0f) return false;
            worldPoint = origin + dir * enter;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
        }

        // The inverse of Camera.WorldToScreenPoint.
        private static void ScreenRay(Camera cam, Vector2 p, out Vector3 origin, out Vector3 dir)
        {
            if (cam == null) { origin = new Vector3(p.x, p.y, -100f); dir = Vector3.forward; return; }
            // This stub maps the point over the whole screen and ignores the camera's viewport
            // rect, unlike Unity, whose Camera.ScreenPointToRay maps it within the camera's pixel
            // rect.
            float nx = p.x / Screen.width * 2f - 1f, ny = p.y / Screen.height * 2f - 1f;
            if (cam.orthographic)
            {
                origin = cam.transform.TransformPoint(new Vector3(nx * cam.orthographicSize * cam.aspect, ny * cam.orthographicSize, 0f));
                dir = cam.transform.forward;
                return;
            }
            float halfH = Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
            origin = cam.transform.position;
            dir = cam.transform.TransformDirection(new Vector3(nx * halfH * cam.aspect, ny * halfH, 1f));
        }
    }
}
