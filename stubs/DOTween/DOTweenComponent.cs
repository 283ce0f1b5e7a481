// Part of the small DOTween stand-in: the MonoBehaviour (on a GameObject "[DOTween]", made lazily)
// that keeps the running tweens and advances them every frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent instance;
        private static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)   // first tween, or the world was cleared: start afresh
            {
                foreach (Tween old in tweens) old.active = false;
                tweens.Clear();
                instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            tweens.Remove(tween);
        }

        /// <summary>Kills (or completes, then kills) every running tween made on target; returns how many.</summary>
        internal static int KillTarget(UnityEngine.Object target, bool complete)
        {
            int count = 0;
            foreach (Tween tween in tweens.ToArray())
            {
                if (!tween.active || !ReferenceEquals(tween.target, target)) continue;
                count++;
                if (complete) Run(tween, tween.Complete); else tween.Kill();
            }
            return count;
        }

        private void Update()
        {
            float dt = Time.deltaTime;
            foreach (Tween tween in tweens.ToArray())   // callbacks add and kill tweens meanwhile
            {
                if (tween.active) Run(tween, () => tween.Step(dt));
            }
        }

        private static void Run(Tween tween, Action action)
        {
            try { action(); }
            catch (Exception e)   // e.g. a setter failing: drop this tween, keep the others going
            {
                Debug.LogException(e);
                tween.Kill();
            }
        }
    }
}
