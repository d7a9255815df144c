// Stand-in for the DragonBones runtime (namespace DragonBones): only the members that the game's
// Lua bindings and DragonBonesTypes.cs name. No skeleton is animated or drawn: the armature keeps
// the state its members set (which animation plays, how often, where the playhead stands, the
// time scale and the draw order) for the game and its Lua scripts to read back.
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public abstract class BaseObject { }

    public class AnimationData : BaseObject
    {
        public string name;
        public uint frameCount;
        public float duration;
    }

    public class AnimationConfig : BaseObject
    {
        public string animation;
        public int playTimes = -1;
        public float position;
        public float fadeInTime = -1f;
        public float timeScale = -1f;
        public int layer;
        public string group;
        public AnimationFadeOutMode fadeOutMode = AnimationFadeOutMode.SameLayerAndGroup;
    }

    public class AnimationState : BaseObject
    {
        public string name;
        public int playTimes;
        public int layer;
        public string group;
        public float fadeInTime;
        /// <summary>
        /// No clock advances states in this stub, so currentTime stays where PlayConfig put it and
        /// isCompleted is never set true; in DragonBones the playhead moves every frame and a state
        /// completes after its playTimes loops.
        /// </summary>
        public float currentTime;
        public float timeScale = 1f;
        public bool isPlaying;
        public bool isCompleted;
    }

    public class Animation : BaseObject
    {
        public float timeScale = 1f;
        private Dictionary<string, AnimationData> _animations = new Dictionary<string, AnimationData>();
        private readonly List<AnimationState> _states = new List<AnimationState>();
        private readonly AnimationConfig _config = new AnimationConfig();

        public Dictionary<string, AnimationData> animations { get { return _animations; } set { _animations = value ?? new Dictionary<string, AnimationData>(); } }
        public List<string> animationNames { get { return new List<string>(_animations.Keys); } }
        public AnimationConfig animationConfig { get { return _config; } }
        public AnimationState lastAnimationState { get; private set; }
        public string lastAnimationName { get { return lastAnimationState != null ? lastAnimationState.name : ""; } }
        public bool isPlaying { get { return _states.Exists(s => s.isPlaying); } }
        public bool isCompleted { get { return lastAnimationState != null && lastAnimationState.isCompleted; } }

        public void Reset() { _states.Clear(); lastAnimationState = null; }

        public void Stop(string animationName)
        {
            foreach (AnimationState s in _states)
                if (animationName == null || s.name == animationName) s.isPlaying = false;
        }

        public AnimationState PlayConfig(AnimationConfig config)
        {
            AnimationData data;
            if (config.animation == null || !_animations.TryGetValue(config.animation, out data)) return null;
            // A state of the same layer and group fades out (the default mode): it is replaced.
            if (config.fadeOutMode != AnimationFadeOutMode.None)
                _states.RemoveAll(s => config.fadeOutMode == AnimationFadeOutMode.All || s.layer == config.layer);
            // For every mode but None and All, the removal above drops each state on the same
            // layer, whatever its group, at once. In DragonBones, SameLayerAndGroup fades out only
            // states that match both layer and group, and they fade over time instead of
            // vanishing.
            var state = new AnimationState
            {
                name = data.name ?? config.animation, playTimes = config.playTimes, layer = config.layer, group = config.group,
                fadeInTime = config.fadeInTime, currentTime = config.position, isPlaying = true,
                timeScale = config.timeScale >= 0f ? config.timeScale : 1f,
            };
            _states.Add(state);
            return lastAnimationState = state;
        }

        public AnimationState Play(string animationName = null, int playTimes = -1)
        {
            return PlayConfig(new AnimationConfig { animation = animationName ?? (lastAnimationState != null ? lastAnimationState.name : FirstName()), playTimes = playTimes });
        }

        public AnimationState FadeIn(string animationName, float fadeInTime = -1f, int playTimes = -1, int layer = 0, string group = null, AnimationFadeOutMode fadeOutMode = AnimationFadeOutMode.SameLayerAndGroup)
        {
            return PlayConfig(new AnimationConfig { animation = animationName, fadeInTime = fadeInTime, playTimes = playTimes, layer = layer, group = group, fadeOutMode = fadeOutMode });
        }

        public AnimationState GotoAndPlayByTime(string animationName, float time = 0f, int playTimes = -1)
        {
            return PlayConfig(new AnimationConfig { animation = animationName, position = time, playTimes = playTimes });
        }

        public AnimationState GotoAndPlayByFrame(string animationName, uint frame = 0, int playTimes = -1)
        {
            return GotoAndPlayByTime(animationName, FrameTime(animationName, frame), playTimes);
        }

        public AnimationState GotoAndPlayByProgress(string animationName, float progress = 0f, int playTimes = -1)
        {
            return GotoAndPlayByTime(animationName, Duration(animationName) * progress, playTimes);
        }

        public AnimationState GotoAndStopByTime(string animationName, float time = 0f)
        {
            AnimationState state = GotoAndPlayByTime(animationName, time, 1);
            if (state != null) state.isPlaying = false;
            return state;
        }

        public AnimationState GotoAndStopByFrame(string animationName, uint frame = 0)
        {
            return GotoAndStopByTime(animationName, FrameTime(animationName, frame));
        }

        public AnimationState GotoAndStopByProgress(string animationName, float progress = 0f)
        {
            return GotoAndStopByTime(animationName, Duration(animationName) * progress);
        }

        public bool HasAnimation(string animationName) { return animationName != null && _animations.ContainsKey(animationName); }

        public AnimationState GetState(string animationName) { return _states.FindLast(s => s.name == animationName); }

        public List<AnimationState> GetStates() { return new List<AnimationState>(_states); }

        private string FirstName() { foreach (string k in _animations.Keys) return k; return null; }
        private float Duration(string animationName) { AnimationData d; return animationName != null && _animations.TryGetValue(animationName, out d) ? d.duration : 0f; }
        private float FrameTime(string animationName, uint frame)
        {
            AnimationData d;
            return animationName != null && _animations.TryGetValue(animationName, out d) && d.frameCount > 0 ? d.duration * frame / d.frameCount : 0f;
        }
    }

    public class Armature : BaseObject
    {
        public string name = "";
        public readonly Animation animation = new Animation();
    }

    public class ColorTransform { }

    public class UnityDragonBonesData : ScriptableObject { }

    /// <summary>
    /// This stub only holds time and timeScale and advances nothing; a DragonBones WorldClock
    /// advances the armatures added to it.
    /// </summary>
    public class WorldClock
    {
        public float time;
        public float timeScale = 1f;
    }

    public class UnitySlot : BaseObject { }

    public abstract class DragonBoneEventDispatcher : MonoBehaviour { }

    public class UnityArmatureComponent : DragonBoneEventDispatcher
    {
        public const float ORDER_SPACE = 10.0f;
        public UnityDragonBonesData unityData;
        public string armatureName;
        public string animationName;
        public bool isUGUI;
        public bool debugDraw;
        public float zSpace;
        public SortingMode sortingMode = SortingMode.SortByZ;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        public ColorTransform color = new ColorTransform();

        // The stand-in has no factory: a component starts with an empty armature of its own.
        public Armature armature { get; private set; } = new Armature();
        public Animation animation { get { return armature != null ? armature.animation : null; } }
        public UnityEngine.Rendering.SortingGroup sortingGroup { get { return GetComponent<UnityEngine.Rendering.SortingGroup>(); } }

        public void DBInit(Armature armature) { this.armature = armature; }
        public void DBClear() { armature = null; }
        public void DBUpdate() { }
        public void SetTimeScale(float timeScale) { if (animation != null) animation.timeScale = timeScale; }
        public void SetModel() { }
        public void CloseCombineMeshs() { }

        public void Dispose(bool disposeProxy = true)
        {
            DBClear();
            if (disposeProxy) Destroy(gameObject);
        }
    }
}
