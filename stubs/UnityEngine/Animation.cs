// Stand-in for the Unity engine: the legacy Animation with its clip (set by the host or a test, as
// the inspector would) and its state under the clip's name, and the Animator. Nothing is posed:
// states keep their time, and the frame driver moves the playing ones on. An Animator state lasts
// 1 s (normalizedTime counts loops of it).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public partial class AnimationClip : Object
    {
        public float length = 1f;
        public WrapMode wrapMode;
    }

    public partial class AnimationState
    {
        public AnimationClip clip;
        public string name;
        public float time;
        public float speed = 1f;
        public bool enabled;
        public WrapMode wrapMode;
        public float length { get { return clip.length; } }
        public float normalizedTime { get { return time / length; } set { time = value * length; } }
    }

    public sealed partial class Animation : Behaviour
    {
        private static readonly List<Animation> all = new List<Animation>();
        private readonly List<AnimationState> list = new List<AnimationState>();
        private WrapMode m_WrapMode;
        public AnimationClip clip;

        private List<AnimationState> states
        {
            get
            {
                if (clip != null && !list.Exists(s => s.clip == clip)) list.Add(new AnimationState { clip = clip, name = clip.name, wrapMode = m_WrapMode });
                return list;
            }
        }

        static Animation()
        {
            FrameDriver.Updating += () => { foreach (var a in all.ToArray()) a.Advance(Time.deltaTime); };
            FrameDriver.Resetting += () => all.Clear();
        }

        public Animation() { all.Add(this); }

        public WrapMode wrapMode
        {
            get { return m_WrapMode; }
            set { m_WrapMode = value; foreach (var s in states) s.wrapMode = value; }
        }

        public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
        public bool isPlaying { get { return states.Exists(s => s.enabled); } }
        public int GetClipCount() { return states.Count; }

        public bool Play() { return clip != null && Play(states.Find(s => s.clip == clip).name); }

        // Plays the named clip from its start and stops the others.
        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null) return false;
            foreach (var s in states) s.enabled = false;
            state.enabled = true;
            state.time = 0f;
            return true;
        }

        public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0f; } }
        /// <summary>
        /// This stub poses nothing, unlike Unity, where Sample applies the animations' current
        /// state to the object.
        /// </summary>
        public void Sample() { }

        void Advance(float dt)
        {
            if (destroyed) { all.Remove(this); return; }
            if (!enabled || !gameObject.activeInHierarchy) return;
            foreach (var s in states)
            {
                if (!s.enabled) continue;
                s.time += dt * s.speed;
                if (s.time < s.length) continue;
                // PingPong is treated like Once here and stops the state at the clip's end, unlike
                // Unity, where PingPong runs the state back and forth.
                if (s.wrapMode == WrapMode.Loop) s.time %= s.length;
                else if (s.wrapMode != WrapMode.ClampForever) { s.enabled = false; s.time = 0f; }
            }
        }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    public partial class Animator : Behaviour
    {
        private static readonly List<Animator> all = new List<Animator>();
        private readonly Dictionary<int, AnimatorStateInfo> layers = new Dictionary<int, AnimatorStateInfo>();
        public float speed = 1f;

        static Animator()
        {
            FrameDriver.Updating += () => { foreach (var a in all.ToArray()) a.Advance(Time.deltaTime); };
            FrameDriver.Resetting += () => all.Clear();
        }

        public Animator() { all.Add(this); }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        /// <summary>
        /// In this stub, stateName is ignored and a layer keeps only a normalized time, unlike
        /// Unity, which switches that layer to the named state.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            layers[layer < 0 ? 0 : layer] = new AnimatorStateInfo { normalizedTime = normalizedTime };
        }

        public void Rebind() { layers.Clear(); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info;
            layers.TryGetValue(layerIndex, out info);
            return info;
        }

        void Advance(float dt)
        {
            if (destroyed) { all.Remove(this); return; }
            if (!enabled || !gameObject.activeInHierarchy) return;
            foreach (int layer in new List<int>(layers.Keys))
            {
                AnimatorStateInfo info = layers[layer];
                info.normalizedTime += dt * speed;
                layers[layer] = info;
            }
        }
    }
}
