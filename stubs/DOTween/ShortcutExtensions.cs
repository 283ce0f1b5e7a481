// Part of the small DOTween stand-in: the shortcut methods this game calls (DOFade, DOColor, DOScale,
// DOMove, DOLocalMove, DORotate, DOLocalRotate, DOShakePosition, DOKill) on the Unity stand-in's components.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // ---- colors and alpha ----
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return ColorTween(target, duration, () => target.color, c => target.color = c, c => WithAlpha(c, endValue));
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return ColorTween(target, duration, () => target.color, c => target.color = c, c => endValue);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Image target, float endValue, float duration)
        {
            return ColorTween(target, duration, () => target.color, c => target.color = c, c => WithAlpha(c, endValue));
        }

        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Make(new TweenerCore<float, float, FloatOptions>(), target, duration,
                () => target.alpha, a => target.alpha = a, a => endValue, Mathf.LerpUnclamped);
        }

        // ---- scale (localScale) ----
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Make(new TweenerCore<Vector3, Vector3, VectorOptions>(), target, duration,
                () => target.localScale, v => target.localScale = v, v => endValue, Vector3.LerpUnclamped);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleX(this Transform target, float endValue, float duration)
        {
            return Axis(target, 0, endValue, duration, () => target.localScale, v => target.localScale = v);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
        {
            return Axis(target, 1, endValue, duration, () => target.localScale, v => target.localScale = v);
        }

        // ---- moves (snapping is accepted but not applied: the game always passes false) ----
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Make(new TweenerCore<Vector3, Vector3, VectorOptions>(), target, duration,
                () => target.position, v => target.position = v, v => endValue, Vector3.LerpUnclamped);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(target, 0, endValue, duration, () => target.position, v => target.position = v);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(target, 1, endValue, duration, () => target.position, v => target.position = v);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Make(new TweenerCore<Vector3, Vector3, VectorOptions>(), target, duration,
                () => target.localPosition, v => target.localPosition = v, v => endValue, Vector3.LerpUnclamped);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(target, 0, endValue, duration, () => target.localPosition, v => target.localPosition = v);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(target, 1, endValue, duration, () => target.localPosition, v => target.localPosition = v);
        }

        // ---- rotations (every mode is played as RotateMode.Fast: shortest way per axis) ----
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotation(target, endValue, duration, () => target.eulerAngles, v => target.eulerAngles = v);
        }

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotation(target, endValue, duration, () => target.localEulerAngles, v => target.localEulerAngles = v);
        }

        // ---- shake: random offsets within strength (x, y) around the start localPosition, back there at the end ----
        public static Tweener DOShakePosition(this Transform target, float duration, float strength)
        {
            // DOTween's shake also takes vibrato, randomness and fadeOut, and by default its
            // strength fades towards the end. This stub instead picks a fresh uniform offset at
            // full strength on every step, and only the last step returns to the start position.
            var tween = Make(new TweenerCore<Vector3, Vector3, VectorOptions>(), target, duration,
                () => target.localPosition, v => target.localPosition = v, v => v,
                (a, b, t) => a + new Vector3(UnityEngine.Random.Range(-strength, strength), UnityEngine.Random.Range(-strength, strength), 0f));
            tween.ease = Ease.Linear;
            return tween;
        }

        // ---- kill ----
        /// <summary>Kills every tween made on target (completing each first if complete); returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTweenComponent.KillTarget(target, complete);
        }

        // ---- helpers ----
        // Registers a tween that, when it starts, reads "from" = get() and "to" = end(from), then sets
        // lerp(from, to, t) on each step, exactly from at t = 0 and exactly to at t = 1.
        private static TC Make<TC, V>(TC tween, Component target, float duration, Func<V> get, Action<V> set,
            Func<V, V> end, Func<V, V, float, V> lerp) where TC : Tween
        {
            V from = default(V), to = default(V);
            tween.target = target;
            tween.duration = duration;
            tween.setup = () => { from = get(); to = end(from); };
            tween.apply = t => set(t == 1f ? to : t == 0f ? from : lerp(from, to, t));
            DOTweenComponent.Add(tween);
            return tween;
        }

        private static TweenerCore<Color, Color, ColorOptions> ColorTween(Component target, float duration,
            Func<Color> get, Action<Color> set, Func<Color, Color> end)
        {
            return Make(new TweenerCore<Color, Color, ColorOptions>(), target, duration, get, set, end, Color.LerpUnclamped);
        }

        private static Color WithAlpha(Color c, float alpha)
        {
            return new Color(c.r, c.g, c.b, alpha);
        }

        // Tweens one axis (0 = x, 1 = y) of a Vector3 property, leaving the other axes as they are at each step.
        private static TweenerCore<Vector3, Vector3, VectorOptions> Axis(Transform target, int axis, float endValue,
            float duration, Func<Vector3> get, Action<Vector3> set)
        {
            return Make(new TweenerCore<Vector3, Vector3, VectorOptions>(), target, duration,
                () => axis == 0 ? get().x : get().y,
                f => { Vector3 v = get(); if (axis == 0) v.x = f; else v.y = f; set(v); },
                f => endValue, Mathf.LerpUnclamped);
        }

        // Euler angles: end normalised to 0..360, each axis turning the shortest way (Mathf.DeltaAngle).
        private static TweenerCore<Quaternion, Vector3, QuaternionOptions> Rotation(Transform target, Vector3 endValue,
            float duration, Func<Vector3> get, Action<Vector3> set)
        {
            Vector3 end = Normalise(endValue);
            return Make(new TweenerCore<Quaternion, Vector3, QuaternionOptions>(), target, duration, get, set, v => end,
                (a, b, t) => Normalise(new Vector3(a.x + Mathf.DeltaAngle(a.x, b.x) * t,
                    a.y + Mathf.DeltaAngle(a.y, b.y) * t, a.z + Mathf.DeltaAngle(a.z, b.z) * t)));
        }

        private static Vector3 Normalise(Vector3 v)
        {
            return new Vector3(Mathf.Repeat(v.x, 360f), Mathf.Repeat(v.y, 360f), Mathf.Repeat(v.z, 360f));
        }
    }
}
