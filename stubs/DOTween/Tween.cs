// Stand-in for DOTween's core (DG.Tweening): real tweens and sequences, advanced by UnityEngine.Engine.Step.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, InSine, OutSine, InOutSine, OutQuad, InOutQuad, InBack, OutBack, OutBounce, OutElastic }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360 }
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class Tween
    {
        internal object id, target;
        internal float delay, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool unscaled, relative, alive = true, started, atEnd;
        internal TweenCallback onComplete, onUpdate;

        internal Tween() { DOTween.active.Add(this); }

        internal abstract float Duration { get; }
        internal float EndTime => delay + Duration * (loops < 0 ? 1 : Math.Max(1, loops));
        internal bool TargetGone => target is UnityEngine.Object o && !o;

        internal virtual void Startup() { }
        internal abstract void Render(int loop, float u);

        public void Kill(bool complete = false)
        {
            if (!alive) return;
            if (complete && loops >= 0) Engine.Guard(() => Goto(elapsed = EndTime));
            alive = false;
            DOTween.active.Remove(this);
        }

        // Puts the tween at time t (delay included); true once it has reached its end.
        internal bool Goto(float t)
        {
            if (t < delay) { if (started) Render(0, 0f); atEnd = false; return false; }
            if (!started) { started = true; Startup(); }
            float p = t - delay, d = Duration;
            bool inf = loops < 0;
            int n = inf ? int.MaxValue : Math.Max(1, loops);
            bool done = !inf && p >= d * n;
            int loop = 0;
            float u = d;
            if (done) loop = n - 1;
            else if (d > 0) { loop = (int)(p / d); u = p - loop * d; }
            Render(loop, u);
            if (!alive) return true;
            DOTween.Call(onUpdate);
            if (done && !atEnd) { atEnd = true; DOTween.Call(onComplete); }
            else if (!done) atEnd = false;
            return done;
        }
    }

    public abstract class Tweener : Tween { }

    internal sealed class ValueTween<T> : Tweener
    {
        readonly DOGetter<T> get;
        readonly DOSetter<T> set;
        readonly T endValue;
        readonly float dur;
        readonly Func<T, T, float, T> mix;   // a + c * f
        readonly Func<T, T, T> diff;         // end - start
        T start, change;

        internal ValueTween(object target, DOGetter<T> get, DOSetter<T> set, T end, float duration, Func<T, T, float, T> mix, Func<T, T, T> diff)
        {
            this.target = target; this.get = get; this.set = set; endValue = end; dur = duration; this.mix = mix; this.diff = diff;
        }

        internal override float Duration => dur;
        internal override void Startup() { start = get(); change = relative ? endValue : diff(endValue, start); }

        internal override void Render(int loop, float u)
        {
            float x = dur > 0 ? u / dur : 1f;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) x = 1f - x;
            T s = loopType == LoopType.Incremental ? mix(start, change, loop) : start;
            set(mix(s, change, DOTween.Eval(ease, x)));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, TweenCallback cb)> items = new List<(float, Tween, TweenCallback)>();
        float dur, pos = -1f;
        int curLoop;

        internal override float Duration => dur;

        internal void Add(Tween t)
        {
            DOTween.active.Remove(t);
            items.Add((dur, t, null));
            dur += t.EndTime;
        }

        internal void Add(float interval, TweenCallback cb)
        {
            if (cb != null) items.Add((dur, null, cb));
            dur += interval;
        }

        bool Forward(int loop) => loopType != LoopType.Yoyo || loop % 2 == 0;

        /// <summary>
        /// The sequence's own ease is never applied, so SetEase on a Sequence does nothing here;
        /// DOTween eases the whole sequence timeline with it.
        /// </summary>
        internal override void Render(int loop, float u)
        {
            if (loop < curLoop) { curLoop = loop; pos = -1f; Rewind(); }
            while (curLoop < loop && alive)
            {
                Sweep(Forward(curLoop) ? dur : 0f);
                curLoop++;
                if (loopType != LoopType.Yoyo) { pos = -1f; Rewind(); }
            }
            if (alive) Sweep(Forward(loop) ? u : dur - u);
        }

        void Rewind()
        {
            for (int i = items.Count - 1; i >= 0; i--)
                if (items[i].tween is Tween t && t.started && !t.TargetGone) t.Goto(0f);
        }

        // Moves the timeline from pos to `to`, firing the callbacks passed on the way (either direction).
        void Sweep(float to)
        {
            float from = pos;
            bool fwd = to >= from;
            for (int k = 0; k < items.Count && alive; k++)
            {
                var (at, t, cb) = items[fwd ? k : items.Count - 1 - k];
                if (cb != null)
                {
                    if (fwd ? at > from && at <= to : at >= to && at < from) DOTween.Call(cb);
                }
                else if ((to >= at || t.started) && !t.TargetGone)
                    t.Goto(Math.Min(Math.Max(to - at, 0f), t.EndTime));
            }
            pos = to;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        public static Sequence Sequence() => new Sequence { ease = Ease.Linear };

        public static int Kill(object targetOrId, bool complete = false) =>
            KillWhere(t => Equals(t.id, targetOrId) || ReferenceEquals(t.target, targetOrId), complete);

        public static int KillAll() => KillWhere(t => true, false);

        internal static int KillWhere(Predicate<Tween> match, bool complete)
        {
            int n = 0;
            foreach (Tween t in active.ToArray())
                if (t.alive && match(t)) { t.Kill(complete); n++; }
            return n;
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) =>
            new ValueTween<int>(null, getter, setter, endValue, duration, (a, c, f) => (int)Math.Round(a + c * f), (e, s) => e - s);

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) => FloatTween(null, getter, setter, endValue, duration);

        internal static Tweener FloatTween(object target, DOGetter<float> g, DOSetter<float> s, float end, float d) =>
            new ValueTween<float>(target, g, s, end, d, (a, c, f) => a + c * f, (e, st) => e - st);

        internal static Tweener Vector3Tween(object target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float d, Func<Vector3, Vector3, Vector3> diff = null) =>
            new ValueTween<Vector3>(target, g, s, end, d, (a, c, f) => a + c * f, diff ?? ((e, st) => e - st));

        internal static Tweener ColorTween(object target, DOGetter<Color> g, DOSetter<Color> s, Color end, float d) =>
            new ValueTween<Color>(target, g, s, end, d, (a, c, f) => new Color(a.r + c.r * f, a.g + c.g * f, a.b + c.b * f, a.a + c.a * f),
                (e, st) => new Color(e.r - st.r, e.g - st.g, e.b - st.b, e.a - st.a));

        // An offset that starts and ends at zero, on top of the start value (shake, punch).
        internal static Tweener Offset(object target, DOGetter<Vector3> g, DOSetter<Vector3> s, float d, Func<float, Vector3> offset) =>
            new ValueTween<Vector3>(target, g, s, Vector3.zero, d, (a, c, f) => a + offset(Mathf.Clamp01(f)), (e, st) => Vector3.zero);

        internal static void Call(TweenCallback cb)
        {
            if (cb != null) Engine.Guard(() => cb());
        }

        // Called once a frame by Engine.Step.
        internal static void Update(float scaled, float unscaled)
        {
            foreach (Tween t in active.ToArray())
            {
                if (!t.alive) continue;
                if (t.TargetGone) { t.Kill(); continue; }
                try
                {
                    t.elapsed += t.unscaled ? unscaled : scaled;
                    if (t.Goto(t.elapsed)) t.Kill();
                }
                catch (Exception e) { Engine.Report(e); t.Kill(); }
            }
        }

        internal static float Eval(Ease ease, float t)
        {
            const float s = 1.70158f, pi = Mathf.PI;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * pi / 2f);
                case Ease.OutSine: return Mathf.Sin(t * pi / 2f);
                case Ease.InOutSine: return -0.5f * (Mathf.Cos(pi * t) - 1f);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                case Ease.InBack: return t * t * ((s + 1f) * t - s);
                case Ease.OutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
                case Ease.OutBounce:
                    if (t < 1f / 2.75f) return 7.5625f * t * t;
                    if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
                case Ease.OutElastic:
                    if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                    const float p = 0.3f;
                    float s0 = p / (2f * pi) * (float)Math.Asin(1f / s);
                    return s * (float)Math.Pow(2, -10 * t) * Mathf.Sin((t - s0) * 2f * pi / p) + 1f;
                default: return -t * (t - 2f); // OutQuad, DOTween's default
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetId<T>(this T t, object objectId) where T : Tween { t.id = objectId; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.relative = isRelative; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static Sequence Append(this Sequence s, Tween t) { s.Add(t); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.Add(interval, null); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.Add(0f, callback); return s; }
    }

    /// <summary>
    /// An empty component in this stub: unlike DOTween Pro's DOTweenAnimation, it builds and plays
    /// no tween from inspector settings.
    /// </summary>
    public class DOTweenAnimation : MonoBehaviour { }
}
