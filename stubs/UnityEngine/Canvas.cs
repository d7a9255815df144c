// Stand-in for the Unity engine: Canvas, holding the draw-order values that the code sets and reads.
namespace UnityEngine
{
    public sealed partial class Canvas : Behaviour
    {
        public int sortingOrder;
        public bool overrideSorting;
    }
}
