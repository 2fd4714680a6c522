/*
 * Runs the first loading step that prepares the init screen before the game moves on to
 * FirstEnter. StateEnter may open the user and asset databases, then starts the PreloadAsset
 * coroutine. That coroutine loads the default and init resources, plus optional startup music,
 * debug console and custom background, in that order. It then sets the default font and sprite and
 * sets mLoadFinish. StateUpdate waits on that flag and changes state once the loading view is
 * open.
 */
using GamePlugins;
using SLua;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace WelreNor
{
    // Initial状态
    [DoNotToLua]
    public class InitialState : GameStateBase
    {
        // 加载完成
        private bool mLoadFinish = false;
        // 开启游戏内调试终端的代码
        private string mDebugConsoleStr = "DEBUG_CONSOLE_KEY_PLACEHOLDER";

        public InitialState()
        {
        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor InitialState Enter!");
            mLoadFinish = false;
            // These are the same database and file-list steps SplashState.StateEnter runs, but
            // here they run only when the Splash setting is 0. In ResRawMode neither the file list
            // nor the asset database is opened, and the asset database also needs UpdateResEnable.
            if (GameConfig.GetClientConfigInt("Splash", 0) == 0)
            {
                Singleton<UserRecord>.Instance.InitDB();
                if (!GameConfig.GetClientConfigBool("ResRawMode", false))
                {
                    Singleton<AssetPathCache>.Instance.InitFileList();
                    if (GameConfig.GetClientConfigBool("UpdateResEnable", false))
                    {
                        Singleton<AssetPathCache>.Instance.InitDB();
                    }
                }
            }
            // 覆盖默认背景颜色，decode图片后会到黑色
            Singleton<UIManager>.Instance.SetUICamBackgroundColor(Color.black);
            
            // Loading spans several frames as a coroutine. StateUpdate polls mLoadFinish, which is
            // cleared above so that re-entering this state waits for a fresh load.
            AppInterface.StartCoroutine(PreloadAsset());
        }

        public override void StateUpdate()
        {
            if (!mLoadFinish)
            {
                return;
            }
            // Once OpenView runs, IsOpen is true, so later frames do not repeat the font cache
            // start or the state change while the view stays open.
            if (!Singleton<InitModule>.Instance.GInitLoadingView.IsOpen)
            {
                Singleton<AppDelegate>.Instance.StartFontCache();
                Singleton<InitModule>.Instance.GInitLoadingView.OpenView();
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.FirstEnter);
            }
        }

        public override void StateQuit()
        {
            Singleton<InitModule>.Instance.GInitView.CloseView();
        }

        IEnumerator PreloadAsset()
        {
            // Each yield waits for its load, so default resources come before init resources and
            // before any optional bundle below.
            yield return Singleton<InitModule>.Instance.LoadDefaultRes();
            yield return Singleton<InitModule>.Instance.LoadInitRes();
            if (GameConfig.GetClientConfig("InitPlayMusicName", string.Empty) != string.Empty)
            {
                yield return Singleton<InitModule>.Instance.LoadInitMusic();
            }
            // Only an exact match between the DebugConsole setting and mDebugConsoleStr loads the
            // console bundle; any other value, including empty, skips it.
            if (GameConfig.GetClientConfig("DebugConsole", string.Empty) == mDebugConsoleStr)
            {
                yield return Singleton<InitModule>.Instance.LoadDebugConsoleRes();
            }
            if (GameConfig.GetClientConfigBool("IsCustomResMode", false))
            {
                string cusAssetPath = Path.Combine(Application.streamingAssetsPath, "custom_res/custom_initial_bg.png");
                yield return Singleton<InitModule>.Instance.GInitLoadingView.LoadTexture(cusAssetPath);
            }

            // These lookups read "default.ab", so they must run after the loads above have
            // finished.
            GameConfig.DefaultFont = Singleton<AssetManager>.Instance.GetAssetObjWithType<Font>("default.ab", "default");
            UIAtlasDesc desc = Singleton<AssetManager>.Instance.GetAssetObjWithType<UIAtlasDesc>("default.ab", "ui_atlas_desc");
            if (desc != null)
            {
                GameConfig.DefaultSprite = desc.GetSprite("empty");
            }
            else
            {
                Debug.LogWarning("InitialState: Can not find Default Sprite!");
            }
            // A new root with its own AudioListener is built so the looping startup clip can be
            // heard. It comes from the bundle named by InitModule.InitMusicBundlName, which was
            // loaded earlier under the same setting.
            if (GameConfig.GetClientConfig("InitPlayMusicName", string.Empty) != string.Empty)
            {
                GameObject audioRoot = new GameObject("init_audio_root");
                GameObject audioItem = new GameObject("audio_item");
                AudioSource audioSource = audioItem.AddComponent<AudioSource>();
                AudioClip audioClip = Singleton<AssetManager>.Instance.GetAudioClipAsset(Singleton<InitModule>.Instance.InitMusicBundlName,
                    GameConfig.GetClientConfig("InitPlayMusicName", string.Empty));
                audioRoot.AddComponent<AudioListener>();
                audioItem.SetParent(audioRoot, true);
                audioSource.loop = true;
                audioSource.clip = audioClip;
                audioSource.Play();
            }
            if (GameConfig.GetClientConfig("DebugConsole", string.Empty) == mDebugConsoleStr)
            {
                GameObject console = Singleton<AssetManager>.Instance.GetAssetObjWithType<GameObject>("debug_console.ab", "IngameDebugConsole");
                // The console is cloned only if the prefab was found in "debug_console.ab"; a
                // missing prefab is skipped without a warning.
                if (console)
                {
                    GameObject.Instantiate(console);
                }
            }
            // Set last, so StateUpdate acts only after every load and setup step above has run.
            mLoadFinish = true;
        }
    }
}
