/*
 * Shows the splash screen while opening the user database and, unless ResRawMode is on, the asset
 * file list and the asset database when UpdateResEnable is on. A coroutine loads the splash
 * textures and then the splash resources. StateUpdate waits for mLoadFinish and then switches to
 * the Init state. StateQuit leaves everything as it is.
 */
using System.Collections;
using SLua;
using UnityEngine;
namespace WelreNor
{
    /// <summary>
    /// Splash状态
    /// </summary>
    [DoNotToLua]
    public class SplashState : GameStateBase
    {
        /// 加载完成
        private bool mLoadFinish = false;
        public SplashState()
        {
        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor SplashState Enter!");
            Singleton<UserRecord>.Instance.InitDB();
            if (!GameConfig.GetClientConfigBool("ResRawMode", false))
            {
                Singleton<AssetPathCache>.Instance.InitFileList();
                if (GameConfig.GetClientConfigBool("UpdateResEnable", false))
                {
                    Singleton<AssetPathCache>.Instance.InitDB();
                }
            }
            AppInterface.StartCoroutine(PreloadAsset());
        }

        public override void StateUpdate()
        {
            if (!mLoadFinish)
            {
                return;
            }
            Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Init);
        }

        public override void StateQuit()
        {
        }

        IEnumerator PreloadAsset()
        {
            // Textures are loaded before the module resources, and mLoadFinish is set only after
            // both yields have finished.
            yield return Singleton<SplashModule>.Instance.View.LoadTextures();
            yield return Singleton<SplashModule>.Instance.LoadRes();
            mLoadFinish = true;
        }
    }
}
