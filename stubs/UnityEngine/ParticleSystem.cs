// Stand-in for the Unity engine: ParticleSystem, without particles: it plays from the start (play
// on awake) until Stop; its time and main module's duration are set by the host or a test. As in
// the engine, adding one adds its ParticleSystemRenderer.
namespace UnityEngine
{
    [RequireComponent(typeof(ParticleSystemRenderer))]
    public class ParticleSystem : Component
    {
        public struct MainModule
        {
            private readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float duration { get { return system.duration; } set { system.duration = value; } }
        }

        private float duration = 5f;
        public float time { get; set; }
        public bool isStopped { get; private set; }
        public MainModule main { get { return new MainModule(this); } }
        public void Play() { isStopped = false; }
        public void Stop() { isStopped = true; }
    }
}
