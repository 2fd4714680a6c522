/*
 * Drives the app lifecycle for the singletons it names. Start caps the frame rate at 50 and routes
 * native log output to Debug.Log. It loads GameConfig and uses its flags to enable logging, an FPS
 * monitor and BuglyAgent's exception handler. It then starts the asset, UI, SDK and voice
 * singletons, registers every game state and enters Splash or Init. Update ticks the asset
 * manager, state machine, voice and splash module in that order. Destroy stops networking, assets,
 * both databases and voice. Pause, focus, quit and low-memory events are forwarded to Lua by name
 * through ScriptManager.
 */
using UnityEngine;
using SLua;
using GamePlugins;
using DG.Tweening;

namespace WelreNor
{
    public class AppDelegate : Singleton<AppDelegate>
    {
        /// <summary>
        /// Static field holding the delegate passed to native code, so it is not garbage-collected
        /// while native code can still call it.
        /// </summary>
        private static GameToolDll.LOGGER_DELEGATE sLoggerFunc;

        public void Start()
        {
            Application.targetFrameRate = 50;
            Application.lowMemory += OnAppMemory;
            sLoggerFunc = LogCore;
            GameToolDll.GameTool_SetLoggerFunc(sLoggerFunc);
            GameConfig.Init();
            // Log output stays on only when the LogEnable client setting is true; the same flag
            // adds the Logger component below.
            Debug.logger.logEnabled = GameConfig.GetClientConfigBool("LogEnable", false);
            if (GameConfig.GetClientConfigBool("ShowFPS", false))
            {
                AppInterface.AddComponent(typeof(FPSMonitor));
            }
            if (GameConfig.GetClientConfigBool("LogEnable", false))
            {
                AppInterface.AddComponent(typeof(Logger));
            }
            if (GameConfig.GetClientConfigBool("BuglyEnable", false))
            {
                BuglyAgent.EnableExceptionHandler();
            }
            Singleton<AssetManager>.Instance.Start();
            Singleton<UIManager>.Instance.Start();
            Singleton<SdkHelper>.Instance.Start();
            Singleton<VoiceManager>.Instance.Start();
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            // States are registered before ChangeState, so the selected state already exists.
            InitGameState();
            // Any Splash value above 0 goes to the Splash state; 0, the default when the setting
            // is missing, or a negative value goes to Init.
            int splash = GameConfig.GetClientConfigInt("Splash", 0);
            if (splash > 0)
            {
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Splash);
            }
            else
            {
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Init);
            }
        }

        public void Update()
        {
            Singleton<AssetManager>.Instance.Update();
            Singleton<GameStateMachine>.Instance.Update();
            Singleton<VoiceManager>.Instance.Update();
            Singleton<SplashModule>.Instance.Update();
        }

        public void Destroy()
        {
            Singleton<NetManager>.Instance.Stop();
            Singleton<AssetManager>.Instance.Stop();
            Singleton<AssetPathCache>.Instance.CloseDB();
            Singleton<UserRecord>.Instance.CloseDB();
            Singleton<VoiceManager>.Instance.Stop();
        }

        public void OnPause(bool pauseStatus)
        {
            Singleton<ScriptManager>.Instance.CallFunction("OnPause", pauseStatus);
        }

        public void OnFocus(bool hasFocus)
        {
            Singleton<ScriptManager>.Instance.CallFunction("OnFocus", hasFocus);
        }

        public void OnQuit()
        {
            Singleton<ScriptManager>.Instance.CallFunction("OnQuit");
        }

        public bool IsFirstEnterGame()
        {
            // True when the AppDate client setting differs from the AppDate stored in UserRecord;
            // this method only reads and never stores the new value.
            string appDate = GameConfig.GetClientConfig("AppDate", string.Empty);
            string recordDate = Singleton<UserRecord>.Instance.GetString("AppDate", string.Empty);
            return appDate != recordDate;
        }

        private void InitGameState()
        {
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.Splash, new SplashState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.Init, new InitialState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.FirstEnter, new FirstEnterState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.CheckResVersion, new CheckResState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.GetFileList, new GetFileListState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.CompareFileList, new CompareFileListState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.UpdateRes, new UpdateResState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.GetServerInfo, new GetServerInfoState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.GetScriptList, new GetScriptListState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.CheckScriptList, new CheckScriptListState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.Loading, new LoadingState());
            Singleton<GameStateMachine>.Instance.AddState(GameStateID.Playing, new PlayingState());
        }

        private void OnAppMemory()
        {
            Singleton<ScriptManager>.Instance.CallFunction("OnLowMemory");
        }

        /// <summary>
        /// Static and marked for native callbacks, as the delegate handed to GameTool_SetLoggerFunc
        /// must be.
        /// </summary>
        [MonoPInvokeCallback(typeof(GameToolDll.LOGGER_DELEGATE))]
        private static void LogCore(string str)
        {
            Debug.Log(str);
        }

        /// <summary>
        /// Runs once the default font is loaded: FontCache warms its common glyphs.
        /// </summary>
        public void StartFontCache()
        {
            AppInterface.AddComponent(typeof(FontCache));
        }
    }
}
