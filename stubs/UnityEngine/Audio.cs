// Stand-in for Unity's audio: AudioClip, AudioSource (a played sound is printed as [sound]) and AudioListener.
using System;
using StandIn;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        float length_;

        AudioClip() { }

        /// <summary>In seconds.</summary>
        public float length { get { return length_; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length_ = (float)lengthSamples / frequency };
        }
    }

    /// <summary>
    /// Play prints the clip's name unless the listener or source volume silences it; either way the
    /// source counts as playing for the clip's length in game time.
    /// </summary>
    public class AudioSource : Behaviour
    {
        internal AudioClip clip_;
        internal float volume_ = 1f;
        [NonSerialized] bool playing;
        [NonSerialized] float startedAt;

        public AudioClip clip { get { return clip_; } set { clip_ = value; } }

        public float volume { get { return volume_; } set { volume_ = Mathf.Clamp01(value); } }

        public bool isPlaying
        {
            get
            {
                if (playing && (!isActiveAndEnabled || clip_ == null || Time.time - startedAt >= clip_.length)) playing = false;
                return playing;
            }
        }

        public void Play()
        {
            if (!isActiveAndEnabled || clip_ == null) return;
            playing = true;
            startedAt = Time.time;
            if (AudioListener.volume > 0f && volume_ > 0f) Device.Print("sound", clip_.name);
        }
    }

    public class AudioListener : Behaviour
    {
        static float volume_ = 1f;

        /// <summary>The master volume, 0 to 1.</summary>
        public static float volume { get { return volume_; } set { volume_ = Mathf.Clamp01(value); } }
    }
}
