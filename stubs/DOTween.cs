// Stand-in for DOTween (DG.Tweening): sequences and the Transform scale and rotation tweens that the
// game's scripts use. Tweens really animate: the host's frame step advances them.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    /// <summary>Something that plays over time: a tween or a sequence.</summary>
    public abstract class ABSSequentiable
    {
        internal float duration;

        /// <summary>Sets the state reached elapsed seconds after the start.</summary>
        internal abstract void Goto(float elapsed);
    }
}

namespace DG.Tweening
{
    public abstract class Tween : ABSSequentiable
    {
        internal float elapsed;

        public float Duration() => duration;
    }

    public sealed class Tweener : Tween
    {
        private readonly System.Func<Vector3> getter;
        private readonly System.Action<Vector3> setter;
        private readonly Vector3 end;
        private Vector3 start;
        private bool started;

        internal Tweener(System.Func<Vector3> getter, System.Action<Vector3> setter, Vector3 end, float duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.end = end;
            this.duration = duration;
            DOTween.tweens.Add(this);
        }

        internal override void Goto(float elapsed)
        {
            if (!started)
            {
                started = true;
                start = getter();
            }
            float t = duration <= 0 ? 1 : Mathf.Lerp(0, 1, elapsed / duration);
            setter(start + (end - start) * t);
        }
    }

    /// <summary>Plays its tweens one after another.</summary>
    public sealed class Sequence : Tween
    {
        private readonly List<Tween> items = new List<Tween>();
        private int current;

        internal Sequence()
        {
            DOTween.tweens.Add(this);
        }

        public Sequence Append(Tween tween)
        {
            DOTween.tweens.Remove(tween);
            items.Add(tween);
            duration += tween.duration;
            return this;
        }

        internal override void Goto(float elapsed)
        {
            float at = 0;
            for (int i = 0; i < items.Count; i++)
            {
                if (i >= current && elapsed >= at)
                {
                    items[i].Goto(elapsed - at);
                    if (elapsed >= at + items[i].duration) current = i + 1;
                }
                at += items[i].duration;
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        public static Sequence Sequence() => new Sequence();

        internal static void Tick(float deltaTime)
        {
            foreach (var tween in tweens.ToArray())
            {
                tween.elapsed += deltaTime;
                tween.Goto(tween.elapsed);
                if (tween.elapsed >= tween.duration) tweens.Remove(tween);
            }
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween; with complete, it first jumps to its end state.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete) t.Goto(t.duration);
            DOTween.tweens.Remove(t);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new Tweener(() => target.localScale, v => target.localScale = v, Vector3.one * endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(() => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration);
        }
    }
}
