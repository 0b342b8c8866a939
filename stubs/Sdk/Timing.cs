// Stand-in for More Effective Coroutines (MEC): float-yielding coroutines run by the host once a frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MovementEffects
{
    public static class Timing
    {
        class Routine
        {
            public IEnumerator<float> steps;
            public float resumeAt;
            public int steppedOnFrame;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static int frame;

        /// <summary>Runs the first step now; each yielded value is the game time at which the next step may run.</summary>
        public static IEnumerator<float> RunCoroutine(IEnumerator<float> coroutine)
        {
            Routine r = new Routine { steps = coroutine };
            if (Step(r)) routines.Add(r);
            return coroutine;
        }

        public static float WaitForSeconds(float waitTime)
        {
            return Time.time + waitTime;
        }

        /// <summary>Called by the host once a frame, after Update. A routine never runs twice in one frame.</summary>
        internal static void Tick()
        {
            float now = Time.time;
            foreach (Routine r in routines.ToArray())
            {
                if (r.steppedOnFrame == frame || r.resumeAt > now) continue;
                if (!Step(r)) routines.Remove(r);
            }
            frame++;
        }

        internal static void Reset()
        {
            routines.Clear();
        }

        static bool Step(Routine r)
        {
            r.steppedOnFrame = frame;
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log("Timing: a coroutine stopped after an error: " + e);
                return false;
            }
            r.resumeAt = r.steps.Current;
            return true;
        }
    }
}
