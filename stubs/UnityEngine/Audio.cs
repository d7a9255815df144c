// Stand-in for the Unity engine: AudioClip, AudioSource, AudioListener. No sound is output: a
// source keeps its clip, volume and playing state, and when it would start to be heard.
using System;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
        }
    }

    public class AudioSource : Behaviour
    {
        private float _volume = 1f;
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public AudioRolloffMode rolloffMode;
        public bool isPlaying { get; private set; }
        // Stand-in record: the game time at which the last Play or PlayDelayed is heard.
        public float playStartTime { get; private set; } = -1f;

        public float volume { get { return _volume; } set { Alive(); _volume = Mathf.Clamp01(value); } }

        public void Play() { PlayDelayed(0f); }
        public void PlayDelayed(float delay)
        {
            Alive();
            if (clip == null) return;
            isPlaying = true;
            playStartTime = Time.time + delay;
        }
        public void Stop() { Alive(); isPlaying = false; }

        // As in the engine, a destroyed source throws when it is used.
        private void Alive() { if (destroyed) throw new MissingReferenceException("The object of type 'AudioSource' has been destroyed but you are still trying to access it."); }
    }

    public sealed class AudioListener : Behaviour { }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
