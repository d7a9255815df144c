// Stand-in for the Unity engine: Camera (no rendering).
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
    }
}
