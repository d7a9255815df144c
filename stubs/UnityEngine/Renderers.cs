// Stand-in for the Unity engine: the renderer kinds whose draw order the code sets. Nothing is drawn.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer { }
    public partial class SkinnedMeshRenderer : Renderer { }
    public partial class TrailRenderer : Renderer { }
    public partial class ParticleSystemRenderer : Renderer { }
}
