// Stand-in for the Unity engine: Camera, its lens values and the world-to-screen projection.
// Nothing renders; Camera.current is the first live enabled camera.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public bool orthographic;

        public float aspect { get { return Screen.height == 0 ? 1f : (float)Screen.width / Screen.height; } }

        public static Camera current
        {
            get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled); }
        }

        // Screen pixels from the bottom left; z is the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.InverseTransformPoint(position);
            float halfH = orthographic ? orthographicSize : p.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float halfW = halfH * aspect;
            return new Vector3((p.x / halfW + 1f) * 0.5f * Screen.width, (p.y / halfH + 1f) * 0.5f * Screen.height, p.z);
        }
    }
}
