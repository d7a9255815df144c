// Stand-in for the Unity engine: the UnityEngine.Profiling namespace, which src/ names in a using
// only. No profiling is done.
namespace UnityEngine.Profiling
{
    public static class Profiler { }
}
