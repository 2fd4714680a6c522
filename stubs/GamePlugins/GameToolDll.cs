// Stand-in for the game's native tool plugin (GameToolDll): keeps the logger the game hands it; the other plugin
// stand-ins report through it what they cannot return to their caller.
namespace GamePlugins
{
    public static class GameToolDll
    {
        public delegate void LOGGER_DELEGATE(string msg);

        static LOGGER_DELEGATE s_Logger;

        public static void GameTool_SetLoggerFunc(LOGGER_DELEGATE func) { s_Logger = func; }

        internal static void Log(string msg)
        {
            if (s_Logger != null) s_Logger(msg);
            else UnityEngine.Debug.Log(msg);
        }
    }
}
