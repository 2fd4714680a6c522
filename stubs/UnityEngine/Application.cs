// Stand-in for the Unity engine (UnityEngine.dll): Application (paths set by the host), Time, Screen, and Debug
// writing to the console and feeding Application.logMessageReceived.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Time moves only through Advance, Quit only raises a flag, and each Debug message goes to the
    /// console and then to logMessageReceived.
    /// </summary>
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();

        internal static bool s_QuitRequested;

        /// <summary>Set by the host; the defaults lie under the working directory.</summary>
        public static string dataPath { get; set; } = Directory.GetCurrentDirectory();
        public static string streamingAssetsPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
        /// <summary>
        /// The system temporary folder, whereas Unity gives a cache folder of the application's
        /// own.
        /// </summary>
        public static string temporaryCachePath { get { return Path.GetTempPath(); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string version { get; set; } = "1.0";

        public static event LogCallback logMessageReceived;
        public static event LowMemoryCallback lowMemory;

        /// <summary>Asks the host to stop; the host reads isQuitRequested after each frame.</summary>
        public static void Quit() { s_QuitRequested = true; }
        public static bool isQuitRequested { get { return s_QuitRequested; } }

        /// <summary>
        /// Only logs the address, whereas Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

        /// <summary>The host calls this when the system runs low on memory.</summary>
        public static void SendLowMemory() { if (lowMemory != null) lowMemory(); }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null) cb(condition, stackTrace, type);
        }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Same as deltaTime whatever timeScale is, and time is unscaled too; in Unity deltaTime is
        /// the unscaled step times timeScale.
        /// </summary>
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static float time { get; private set; }
        public static float unscaledTime { get { return time; } }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            deltaTime = dt;
            time += dt;
            frameCount++;
        }

        internal static void Reset() { deltaTime = 0; time = 0; frameCount = 0; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 96;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public static class Debug
    {
        class ConsoleLogger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }

        static readonly ILogger s_Logger = new ConsoleLogger();

        public static ILogger logger { get { return s_Logger; } }
        public static ILogger unityLogger { get { return s_Logger; } }

        static void Write(LogType type, object message)
        {
            if (!s_Logger.logEnabled) return;
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : (type == LogType.Warning ? "Warning: " : (type == LogType.Exception ? "Exception: " : "Error: "));
            if (type == LogType.Log) Console.Out.WriteLine(prefix + text);
            else Console.Error.WriteLine(prefix + text);
            Application.Log(text, type == LogType.Log ? string.Empty : Environment.StackTrace, type);
        }

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        /// <summary>
        /// The condition holds all of e.ToString() and the stack trace is taken here; Unity passes
        /// the exception's type and message with the exception's own stack trace.
        /// </summary>
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
    }
}
