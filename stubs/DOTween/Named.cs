// Stand-in for the DOTween tweening library (DG.Tweening): the enums the code names (with the members it names) and
// the types only the Lua bind list names, with no members of their own.
using UnityEngine;

namespace DG.Tweening
{
    public enum AutoPlay { None, AutoPlaySequences, AutoPlayTweeners, All }
    public enum AxisConstraint { None, X, Y, Z, W }
    public enum Ease { }
    public enum PathMode { }
    public enum PathType { }
    public enum RotateMode { }
    public enum ScrambleMode { }
    public enum LoopType { }
    public enum LogBehaviour { }
    public enum TweenType { }
    public enum UpdateType { }

    public struct Color2 { }
    public class TweenParams { }
    public static class DOVirtual { }
    public static class EaseFactory { }
    public static class TweenExtensions { }
    public static class ShortcutExtensions { }
    public static class TweenSettingsExtensions { }
}

namespace DG.Tweening.Core
{
    public static class Debugger { }
    public static class Extensions { }
    public class DOTweenComponent : MonoBehaviour { }

    public class DOTweenSettings : ScriptableObject
    {
        public enum SettingsLocation { }
    }
}

namespace DG.Tweening.Core.Enums
{
    public enum UpdateNotice { }
}

namespace DG.Tweening.Core.Easing
{
    public static class Bounce { }
    public static class EaseManager { }
    public static class Flash { }
    public class EaseCurve { }
}
