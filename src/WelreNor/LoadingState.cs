/*
 * Drives the script load and the game-wide preload as a frame-by-frame state machine, then
 * switches to Playing. mLoadState moves through steps 0 to 4: start loading scripts, wait for
 * them, call the script Preload, poll UpdatePreload, and leave. mResLoadCurNum and mResLoadAllNum
 * feed RefreshLoading, which pushes their ratio to the loading view. Background loading priority
 * is raised while this state is active and lowered on exit.
 */
using System;
using SLua;
using UnityEngine;
namespace WelreNor
{
    [DoNotToLua]
    public class LoadingState : GameStateBase
    {
        // 加载状态
        private int mLoadState = 0;
        // 资源加载
        private int mResLoadCurNum;
        private int mResLoadAllNum;
        private float mCurPercent = 0f;

        public LoadingState()
        {
        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor LoadingState Enter!");
            mLoadState = 0;
            mResLoadCurNum = 0;
            // While scripts load, 150 is the total and mResLoadCurNum rises by one each frame in
            // step 1. After 30 frames the bar shows 30/150 = 0.2, and it jumps to 1 when loading
            // finishes.
            mResLoadAllNum = 150;
            mCurPercent = 0f;
            Singleton<InitModule>.Instance.GInitLoadingView.OpenView();
            Application.backgroundLoadingPriority = ThreadPriority.High;
        }

        public override void StateUpdate()
        {
            switch (mLoadState)
            {
                case 0:
                    {
                        // The step counter moves first, so this setup runs on a single frame only.
                        mLoadState++;
                        Singleton<ScriptManager>.Instance.Init();
                        Singleton<ScriptManager>.Instance.SetLoadScriptTickCallback(OnLoadProgress);
                        Singleton<ScriptManager>.Instance.StartLoadScript();
                        Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[10]);
                        break;
                    }
                case 1:
                    {
                        // 加载Lua虚拟机以及LuaScript
                        mResLoadCurNum++;
                        // Until ScriptManager reports finished, only the frame counter moves. On
                        // finish, the bar is forced full and the script Init runs before step 2
                        // calls Preload.
                        if (Singleton<ScriptManager>.Instance.IsLoadFinish())
                        {
                            mResLoadCurNum = mResLoadAllNum;
                            Singleton<ScriptManager>.Instance.CallFunction("Init");
                            mLoadState++;
                        }
                        RefreshLoading();
                        break;
                    }
                case 2:
                    {
                        // 预加载游戏全部资源
                        mLoadState++;
                        object ret = null;
                        Singleton<ScriptManager>.Instance.CallFunction("Preload", out ret);
                        mCurPercent = 0f;
                        mResLoadCurNum = 0;
                        // Preload's return value becomes the new total. A null result converts to
                        // 0, RefreshLoading then shows a full bar, and step 3 advances on its
                        // first frame because 0 >= 0.
                        mResLoadAllNum = Convert.ToInt32(ret);
                        Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[0]);
                        RefreshLoading();
                        break;
                    }
                case 3:
                    {
                        object ret = null;
                        Singleton<ScriptManager>.Instance.CallFunction("UpdatePreload", out ret);
                        // UpdatePreload is called every frame and returns the running count of
                        // preloaded items. The state advances once that count reaches the total
                        // from Preload.
                        mResLoadCurNum = Convert.ToInt32(ret);
                        RefreshLoading();
                        if (mResLoadCurNum >= mResLoadAllNum)
                        {
                            mLoadState = mLoadState + 1;
                        }
                        break;
                    }
                case 4:
                    {
                        // 预加载完成
                        Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Playing);
                        break;
                    }
            }
        }

        public override void StateQuit()
        {
            // Restores the lower background loading priority set aside in StateEnter.
            Application.backgroundLoadingPriority = ThreadPriority.Low;
        }

        private void OnLoadProgress(int tick)
        {
        }
        private void RefreshLoading()
        {
            // A total of 0 or less shows a full bar instead of dividing by zero. For example, 45
            // of 90 gives 0.5.
            var percent = mResLoadAllNum > 0 ? (float)mResLoadCurNum / (float)mResLoadAllNum : 1f;
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(percent);
        }
    }
}
