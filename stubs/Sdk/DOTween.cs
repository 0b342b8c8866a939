// Stand-in for DOTween: linear tweens of floats and of Transform position/scale, advanced once a frame by the host.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo }

    /// <summary>A running tween. Values are carried as three floats so one type serves floats and vectors.</summary>
    public class Tweener
    {
        internal readonly object target;
        readonly Func<Vector3> get;
        readonly Action<Vector3> set;
        readonly Vector3 end;
        readonly float duration;
        Vector3 start;
        bool started;
        float elapsed;
        int loops = 1;
        LoopType loopType = LoopType.Restart;
        internal bool killed;

        internal Tweener(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            this.target = target;
            this.get = get;
            this.set = set;
            this.end = end;
            this.duration = duration;
        }

        /// <summary>loops = -1 repeats forever.</summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops == 0 ? 1 : loops;
            this.loopType = loopType;
            return this;
        }

        internal void Advance(float deltaTime)
        {
            if (target is UnityEngine.Object o && o == null) { killed = true; return; }
            if (!started)
            {
                start = get();
                started = true;
            }
            else elapsed += deltaTime;

            if (duration <= 0f || (loops > 0 && elapsed >= duration * loops))
            {
                int last = duration <= 0f ? 0 : loops - 1;
                set(At(last, 1f));
                killed = true;
                return;
            }
            int loop = (int)(elapsed / duration);
            set(At(loop, (elapsed - loop * duration) / duration));
        }

        Vector3 At(int loop, float t)
        {
            // Values move linearly in this stub, unlike DOTween, whose default ease is OutQuad.
            return loopType == LoopType.Yoyo && loop % 2 == 1 ? Lerp(end, start, t) : Lerp(start, end, t);
        }

        // Written as a*(1-t) + b*t so that t = 1 gives exactly b.
        static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            float s = 1f - t;
            return new Vector3(a.x * s + b.x * t, a.y * s + b.y * t, a.z * s + b.z * t);
        }
    }

    public static class DOTween
    {
        static readonly List<Tweener> tweens = new List<Tweener>();

        /// <summary>
        /// Does nothing and returns nothing here, while DOTween's Init sets up the engine and
        /// returns an object for further settings.
        /// </summary>
        public static void Init() { }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new Tweener(null, () => new Vector3(getter(), 0f, 0f), v => setter(v.x), new Vector3(endValue, 0f, 0f), duration));
        }

        internal static Tweener Add(Tweener tween)
        {
            tweens.Add(tween);
            return tween;
        }

        internal static int Kill(object target)
        {
            int count = 0;
            foreach (Tweener t in tweens)
            {
                if (!t.killed && ReferenceEquals(t.target, target))
                {
                    t.killed = true;
                    count++;
                }
            }
            tweens.RemoveAll(t => t.killed);
            return count;
        }

        /// <summary>Called by the host once a frame. Tweens created during the tick start on the next one.</summary>
        internal static void Tick(float deltaTime)
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.killed) continue;
                try
                {
                    t.Advance(deltaTime);
                }
                catch (Exception e)
                {
                    t.killed = true;
                    Debug.Log("DOTween: a tween stopped after an error: " + e.Message);
                }
            }
            tweens.RemoveAll(t => t.killed);
        }

        internal static void Reset()
        {
            foreach (Tweener t in tweens) t.killed = true;
            tweens.Clear();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new Tweener(target, () => target.position, v => target.position = v, endValue, duration));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(new Tweener(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration));
        }

        /// <summary>Stops the tweens running on this transform where they are; returns how many were stopped.</summary>
        public static int DOKill(this Transform target)
        {
            // This stub has no complete argument; DOTween's DOKill can also jump the stopped
            // tweens to their end values.
            return DOTween.Kill(target);
        }
    }
}
