// Stand-in for the DOTween tweening library (DG.Tweening): DOTween.To and the tweens it makes, advanced with real
// (linear) interpolation by the engine stand-in's frame loop (EngineLoop.LateFrame, by Time.deltaTime).
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();

        static DOTween() { EngineLoop.LateFrame += Update; }

        public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Play(new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration, new ColorPlugin()));
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Play(new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, new FloatPlugin()));
        }

        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Play(new TweenerCore<int, int, NoOptions>(getter, setter, endValue, duration, new IntPlugin()));
        }

        static T Play<T>(T t) where T : Tween
        {
            s_Tweens.Add(t);
            return t;
        }

        internal static bool Remove(Tween t) { return s_Tweens.Remove(t); }

        /// <summary>Once a frame: every playing tween moves on by the frame's time; a finished or failing one is dropped.</summary>
        static void Update()
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (!s_Tweens.Contains(t)) continue;
                t.elapsed = Math.Min(t.elapsed + Time.deltaTime, t.duration);
                try
                {
                    t.Apply();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    s_Tweens.Remove(t);
                }
                if (t.elapsed >= t.duration) s_Tweens.Remove(t);
            }
        }
    }

    public abstract class Tween : ABSSequentiable
    {
        internal float duration;
        internal float elapsed;

        /// <summary>Stops the tween; with complete it first jumps to its end value.</summary>
        public void Kill(bool complete)
        {
            if (!DOTween.Remove(this)) return;
            if (!complete) return;
            elapsed = duration;
            Apply();
        }

        internal abstract void Apply();
    }

    public abstract class Tweener : Tween { }

    public abstract class Sequence : Tween { }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);

    public abstract class ABSSequentiable { }

    /// <summary>A tween of a value read and written through getter and setter, computed by its plugin (T1 the value's type, T2 the tweened type).</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        public T2 startValue;
        public T2 endValue;
        public T2 changeValue;
        public TPlugOptions plugOptions;
        readonly ABSTweenPlugin<T1, T2, TPlugOptions> plugin;

        /// <summary>The tween starts from the getter's present value.</summary>
        public TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, ABSTweenPlugin<T1, T2, TPlugOptions> plugin)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.plugin = plugin;
            startValue = plugin.ConvertToStartValue(this, getter());
            plugin.SetChangeValue(this);
        }

        internal override void Apply()
        {
            plugin.EvaluateAndApply(plugOptions, this, false, getter, setter, elapsed, startValue, changeValue, duration, false, default(Enums.UpdateNotice));
        }
    }
}
