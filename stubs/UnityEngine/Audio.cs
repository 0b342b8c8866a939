// Stand-in for Unity's audio: AudioClip, AudioSource (a played sound is printed as [sound]) and AudioListener.
using System;
using StandIn;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        int samples_, channels_, frequency_;

        AudioClip() { }

        public int samples { get { return samples_; } }

        public int channels { get { return channels_; } }

        public int frequency { get { return frequency_; } }

        /// <summary>In seconds.</summary>
        public float length { get { return frequency_ > 0 ? (float)samples_ / frequency_ : 0f; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples <= 0) throw new ArgumentException("Length of created clip must be larger than 0");
            if (channels <= 0) throw new ArgumentException("Number of channels in created clip must be greater than 0");
            if (frequency <= 0) throw new ArgumentException("Frequency in created clip must be greater than 0");
            return new AudioClip { name = name, samples_ = lengthSamples, channels_ = channels, frequency_ = frequency };
        }
    }

    /// <summary>
    /// Play prints the clip's name unless the listener volume, the source volume or mute silences it; either
    /// way the source counts as playing for the clip's length in game time (for ever when looping).
    /// </summary>
    public class AudioSource : Behaviour
    {
        internal AudioClip clip_;
        internal float volume_ = 1f;
        internal bool mute_, loop_;
        [NonSerialized] bool playing;
        [NonSerialized] float startedAt;

        public AudioClip clip { get { return clip_; } set { clip_ = value; } }

        public float volume { get { return volume_; } set { volume_ = Mathf.Clamp01(value); } }

        public bool mute { get { return mute_; } set { mute_ = value; } }

        public bool loop { get { return loop_; } set { loop_ = value; } }

        public bool isPlaying
        {
            get
            {
                if (!playing) return false;
                if (!isActiveAndEnabled || clip_ == null || (!loop_ && Time.time - startedAt >= clip_.length)) playing = false;
                return playing;
            }
        }

        public void Play()
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            if (clip_ == null) return;
            playing = true;
            startedAt = Time.time;
            if (AudioListener.volume > 0f && volume_ > 0f && !mute_) Device.Print("sound", clip_.name);
        }

        public void Stop() { playing = false; }
    }

    public class AudioListener : Behaviour
    {
        static float volume_ = 1f;

        /// <summary>The master volume, 0 to 1.</summary>
        public static float volume { get { return volume_; } set { volume_ = Mathf.Clamp01(value); } }
    }
}
