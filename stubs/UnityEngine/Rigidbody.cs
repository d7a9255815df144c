// Stand-in for the Unity engine: Rigidbody as a placement holder (no physics is simulated):
// its position is the object's world position.
namespace UnityEngine
{
    public partial class Rigidbody : Component
    {
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public void MovePosition(Vector3 position) { transform.position = position; }
    }
}
