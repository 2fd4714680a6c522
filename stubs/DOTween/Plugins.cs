// Stand-in for the DOTween tweening library (DG.Tweening): the plugins that compute a tween's values (uint, float,
// int, Color, linear in the tween's time), and the other plugin, option and path types the Lua bind list names.
using System;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Plugins.Core
{
    /// <summary>
    /// Unlike DOTween's plugin base, this one declares only these three steps and has no ease.
    /// Values here move linearly with the elapsed part, whereas DOTween shapes them by the tween's
    /// ease curve.
    /// </summary>
    public abstract class ABSTweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct
    {
        public abstract T2 ConvertToStartValue(TweenerCore<T1, T2, TPlugOptions> t, T1 value);
        public abstract void SetChangeValue(TweenerCore<T1, T2, TPlugOptions> t);
        /// <summary>Sets the value the tween has at elapsed seconds of duration through setter.</summary>
        public abstract void EvaluateAndApply(TPlugOptions options, Tween t, bool isRelative, DOGetter<T1> getter, DOSetter<T1> setter, float elapsed, T2 startValue, T2 changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice);

        /// <summary>The part of the tween done at elapsed seconds, 0 to 1.</summary>
        protected static float Part(float elapsed, float duration) { return duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f; }
    }

    namespace PathCore
    {
        public struct ControlPoint { }
        public class Path { }
    }
}

namespace DG.Tweening.Plugins
{
    public class UintPlugin : ABSTweenPlugin<uint, uint, UintOptions>
    {
        /// <summary>Clears the tweener's plugin options.</summary>
        public void Reset(TweenerCore<uint, uint, UintOptions> t) { t.plugOptions = default(UintOptions); }

        /// <summary>The tween runs from its end value (or the present value plus it, when relative) back to the present value, which it jumps to now.</summary>
        public void SetFrom(TweenerCore<uint, uint, UintOptions> t, bool isRelative)
        {
            uint present = t.getter();
            uint from = isRelative ? unchecked(present + t.endValue) : t.endValue;
            t.startValue = from;
            t.endValue = present;
            SetChangeValue(t);
            t.setter(from);
        }

        public override uint ConvertToStartValue(TweenerCore<uint, uint, UintOptions> t, uint value) { return value; }

        /// <summary>The end value was given as an offset from the start.</summary>
        public void SetRelativeEndValue(TweenerCore<uint, uint, UintOptions> t)
        {
            t.endValue = unchecked(t.startValue + t.endValue);
            SetChangeValue(t);
        }

        /// <summary>The change is kept as end minus start; read as signed, it may go down.</summary>
        public override void SetChangeValue(TweenerCore<uint, uint, UintOptions> t) { t.changeValue = unchecked(t.endValue - t.startValue); }

        public float GetSpeedBasedDuration(UintOptions options, float unitsXSecond, uint changeValue)
        {
            return Math.Abs((float)unchecked((int)changeValue)) / unitsXSecond;
        }

        public override void EvaluateAndApply(UintOptions options, Tween t, bool isRelative, DOGetter<uint> getter, DOSetter<uint> setter, float elapsed, uint startValue, uint changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
        {
            setter(unchecked(startValue + (uint)(int)Math.Round(unchecked((int)changeValue) * (double)Part(elapsed, duration))));
        }
    }

    public class FloatPlugin : ABSTweenPlugin<float, float, FloatOptions>
    {
        public override float ConvertToStartValue(TweenerCore<float, float, FloatOptions> t, float value) { return value; }
        public override void SetChangeValue(TweenerCore<float, float, FloatOptions> t) { t.changeValue = t.endValue - t.startValue; }
        public override void EvaluateAndApply(FloatOptions options, Tween t, bool isRelative, DOGetter<float> getter, DOSetter<float> setter, float elapsed, float startValue, float changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
        {
            // FloatOptions is empty in this stub, so there is no snapping. DOTween rounds the
            // value when its FloatOptions asks for snapping.
            setter(startValue + changeValue * Part(elapsed, duration));
        }
    }

    public class IntPlugin : ABSTweenPlugin<int, int, NoOptions>
    {
        public override int ConvertToStartValue(TweenerCore<int, int, NoOptions> t, int value) { return value; }
        public override void SetChangeValue(TweenerCore<int, int, NoOptions> t) { t.changeValue = t.endValue - t.startValue; }
        public override void EvaluateAndApply(NoOptions options, Tween t, bool isRelative, DOGetter<int> getter, DOSetter<int> setter, float elapsed, int startValue, int changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
        {
            setter(startValue + (int)Math.Round(changeValue * (double)Part(elapsed, duration)));
        }
    }

    public class ColorPlugin : ABSTweenPlugin<Color, Color, ColorOptions>
    {
        public override Color ConvertToStartValue(TweenerCore<Color, Color, ColorOptions> t, Color value) { return value; }
        public override void SetChangeValue(TweenerCore<Color, Color, ColorOptions> t)
        {
            Color s = t.startValue, e = t.endValue;
            t.changeValue = new Color(e.r - s.r, e.g - s.g, e.b - s.b, e.a - s.a);
        }
        public override void EvaluateAndApply(ColorOptions options, Tween t, bool isRelative, DOGetter<Color> getter, DOSetter<Color> setter, float elapsed, Color startValue, Color changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
        {
            float p = Part(elapsed, duration);
            // All four channels always move here. DOTween's ColorOptions can limit a tween to
            // alpha, which this empty struct cannot.
            setter(new Color(startValue.r + changeValue.r * p, startValue.g + changeValue.g * p, startValue.b + changeValue.b * p, startValue.a + changeValue.a * p));
        }
    }

    /// <summary>
    /// These are names only, with no base class or members, unlike DOTween's working plugins of the
    /// same names.
    /// </summary>
    public class DoublePlugin { }
    public class LongPlugin { }
    public class UlongPlugin { }
    public class Vector3ArrayPlugin { }
    public class PathPlugin { }
    public class QuaternionPlugin { }
    public class RectOffsetPlugin { }
    public class RectPlugin { }
    public class Vector2Plugin { }
    public class Vector4Plugin { }
    public class StringPlugin { }
    public class Vector3Plugin { }
}

namespace DG.Tweening.Plugins.Options
{
    public struct UintOptions { }
    public struct FloatOptions { }
    public struct NoOptions { }
    public struct ColorOptions { }
    public struct VectorOptions { }
    public struct QuaternionOptions { }
    public struct PathOptions { }
    public struct Vector3ArrayOptions { }
    public struct RectOptions { }
    public struct StringOptions { }
    public enum OrientType { }
}

namespace DG.Tweening.CustomPlugins
{
    public class PureQuaternionPlugin { }
}
