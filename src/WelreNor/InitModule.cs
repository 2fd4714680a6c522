/*
 * Creates the start-up views once, as a singleton, and loads the asset bundles the boot sequence
 * needs, each through a coroutine the caller yields on. Every load goes through LoadBundle, which
 * starts an asynchronous AssetManager request and waits a frame at a time until that request is
 * reported finished. A failed load is only logged, so the caller's coroutine carries on.
 * LoadInitRes opens InitView only after its request ends.
 */
using System.Collections;
using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// The start-up UI and the bundles it needs before the scripts run.
    /// </summary>
    public class InitModule : Singleton<InitModule>
    {
        public readonly string InitMusicBundlName = "sound/init_music.ab";

        public InitLoadingView GInitLoadingView { get; private set; }
        public InitView GInitView { get; private set; }

        public InitModule()
        {
            GInitLoadingView = new InitLoadingView();
            GInitView = new InitView();
        }

        public static InitModule GetInstance()
        {
            return Singleton<InitModule>.Instance;
        }

        /// <summary>
        /// Loads a bundle and keeps it loaded; a missing bundle is logged.
        /// </summary>
        private IEnumerator LoadBundle(string bundleName, string assetName)
        {
            int id = Singleton<AssetManager>.Instance.LoadAssetAsync(bundleName, assetName);
            bool success = false;
            // Polls once a frame until AssetManager hands back this request's id as finished;
            // success then holds that request's outcome.
            while (Singleton<AssetManager>.Instance.GetFinishRequest(out success) != id)
            {
                yield return null;
            }
            if (!success)
            {
                Debug.LogWarningFormat("InitModule: Load {0} {1} Fail!", bundleName, assetName);
            }
        }

        public IEnumerator LoadDefaultRes()
        {
            yield return LoadBundle("default.ab", "ui_atlas_desc");
        }

        /// <summary>
        /// Loads the start-up UI and shows its background.
        /// </summary>
        public IEnumerator LoadInitRes()
        {
            yield return LoadBundle("ui/ui_initial.ab", "ui_init_loading_view_desc");
            // Opened whatever the load's outcome; when the layout is missing, OpenView leaves the
            // view closed.
            GInitView.OpenView();
        }

        public IEnumerator LoadInitMusic()
        {
            yield return LoadBundle(InitMusicBundlName, GameConfig.GetClientConfig("InitPlayMusicName", string.Empty));
        }

        public IEnumerator LoadDebugConsoleRes()
        {
            yield return LoadBundle("debug_console.ab", "IngameDebugConsole");
        }

        public MsgBoxView ShowMsgBox()
        {
            // Each call makes a new box and returns it open, so the caller can set its title, text
            // and OK callback.
            MsgBoxView msgBox = new MsgBoxView();
            msgBox.OpenView();
            return msgBox;
        }
    }
}
