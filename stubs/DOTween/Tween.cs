// Part of the small DOTween stand-in: the base of every tween and its whole life cycle
// (delay, OnStart, eased steps, loops, exact landing, OnComplete, kill).
using System;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        // Settings (written by TweenSettingsExtensions right after creation, read when the tween runs).
        internal UnityEngine.Object target;
        internal float duration, delay;
        internal int loops = 1;                 // -1 = for ever
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onStart, onComplete;

        // Filled in by ShortcutExtensions: read the "from" value / apply an eased position (0 = start, 1 = end, exact).
        internal Action setup;
        internal Action<float> apply;

        internal bool active = true, started;
        private float waited, elapsed;

        internal Tween() { }

        /// <summary>Advances this tween by dt seconds (called by DOTweenComponent each frame).</summary>
        internal void Step(float dt)
        {
            if (target == null) { Kill(); return; }   // target destroyed: stop silently
            if (!started)
            {
                waited += dt;
                if (waited < delay) return;
                dt = waited - delay;
                if (!Begin()) return;
            }
            elapsed += dt;
            if (loops >= 0 && (duration <= 0f || elapsed >= duration * loops)) { Finish(); return; }
            if (duration <= 0f) { apply(1f); return; }
            if (loops < 0) elapsed %= duration * 2f;   // endless: keep the time small, same Yoyo parity
            int loop = (int)(elapsed / duration);
            float frac = Mathf.Clamp01((elapsed - loop * duration) / duration);
            bool backwards = loopType == LoopType.Yoyo && (loop & 1) == 1;
            apply(Evaluate(backwards ? 1f - frac : frac));
        }

        /// <summary>Jumps to the end (as after all loops), kills the tween, then runs OnComplete.</summary>
        internal void Complete()
        {
            if (target == null) { Kill(); return; }
            if (!started && !Begin()) return;
            Finish();
        }

        internal void Kill()
        {
            if (!active) return;
            active = false;
            DOTweenComponent.Remove(this);
        }

        private bool Begin()
        {
            started = true;
            setup();
            Call(onStart);
            return active && target != null;
        }

        private void Finish()
        {
            bool endsAtStart = loops > 0 && loopType == LoopType.Yoyo && loops % 2 == 0;
            apply(endsAtStart ? 0f : 1f);
            Kill();
            Call(onComplete);
        }

        private float Evaluate(float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - (2f - 2f * t) * (2f - 2f * t) / 2f;
                case Ease.OutExpo: return 1f - Mathf.Pow(2f, -10f * t);
                default: return t * (2f - t);   // OutQuad
            }
        }

        private static void Call(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }
}
