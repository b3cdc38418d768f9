// Small working replacement for DOTween (no registry serves it): tweens that advance with the
// engine stand-in's frames, with eases, delays, unscaled time, kill and callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, OutQuad }

    public class Tween
    {
        internal object target;
        internal Func<float> getter;
        internal Action<float> setter;
        internal float start, end, duration, delay, elapsed;
        bool unscaled, started;
        Ease ease = Ease.OutQuad;
        Action onUpdate, onComplete;

        public Tween SetEase(Ease ease) { this.ease = ease; return this; }
        public Tween SetUpdate(bool isIndependentUpdate) { unscaled = isIndependentUpdate; return this; }
        public Tween SetDelay(float delay) { this.delay = delay; return this; }
        public Tween OnUpdate(Action action) { onUpdate = action; return this; }
        public Tween OnComplete(Action action) { onComplete = action; return this; }

        // One frame; false once it has ended. It reads its start when it starts and ends exactly on its end.
        internal bool Step()
        {
            float dt = unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (delay > 1e-4f)
            {
                delay -= dt;
                return true;
            }
            if (!started)
            {
                started = true;
                start = getter();
            }
            elapsed += dt;
            float p = elapsed + 1e-4f >= duration ? 1 : elapsed / duration;
            setter(p == 1 ? end : start + (end - start) * (ease == Ease.Linear ? p : p * (2 - p)));
            onUpdate?.Invoke();
            if (p < 1) return true;
            onComplete?.Invoke();
            return false;
        }
    }

    public static class DOTween
    {
        internal static List<Tween> tweens = new List<Tween>();

        internal static void Step()
        {
            foreach (var t in tweens.ToList()) if (tweens.Contains(t) && !t.Step()) tweens.Remove(t);
        }

        public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            var t = new Tween { getter = getter, setter = setter, end = endValue, duration = duration };
            tweens.Add(t);
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOFade(this CanvasGroup target, float endValue, float duration)
        {
            var t = DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration);
            t.target = target;
            return t;
        }

        // The scale swings round its start, dying away, and ends on it; elasticity scales the swings below it.
        public static Tween DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            Vector3 from = default;
            var t = DOTween.To(() => { from = target.localScale; return 0; }, p =>
            {
                float s = MathF.Sin(p * vibrato * MathF.PI) * (1 - p);
                target.localScale = from + punch * (s < 0 ? s * elasticity : s);
            }, 1, duration);
            t.target = target;
            return t;
        }

        // Kills the tweens of the target without their OnComplete.
        public static int DOKill(this Component target) => DOTween.tweens.RemoveAll(t => ReferenceEquals(t.target, target));
    }
}
