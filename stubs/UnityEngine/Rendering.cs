// Stand-in for the Unity engine: the mesh-combine record and the sorting group. Nothing is drawn:
// they hold their values.
namespace UnityEngine
{
    public struct CombineInstance
    {
    }
}

namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }
}
