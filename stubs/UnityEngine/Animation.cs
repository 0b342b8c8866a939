// Stand-in for Unity's animation components: Animator (states played by name) and the legacy Animation.
using System;

namespace UnityEngine
{
    /// <summary>Remembers the last state played; a copy starts fresh.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] string state;

        internal string State { get { return state; } }

        public void Play(string stateName) { state = stateName; }

        public void SetFloat(string name, float value) { }

        internal override string Describe() { return "animator " + (state ?? "none"); }
    }

    /// <summary>Playing from Play until Stop, while the component is active and enabled.</summary>
    public class Animation : Behaviour
    {
        [NonSerialized] bool playing;

        public bool isPlaying { get { return playing && isActiveAndEnabled; } }

        public bool Play()
        {
            playing = true;
            return true;
        }

        public void Stop() { playing = false; }

        internal override string Describe() { return "animation " + (isPlaying ? "playing" : "stopped"); }
    }
}
