/*
 * Fetches the resource file list through ResDownloadMgr and polls it each frame; success leads to
 * CompareFileList and failure to Loading.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class GetFileListState : GameStateBase
    {
        public GetFileListState()
        {

        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor GetFileListState Enter!");
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[5]);
            Singleton<ResDownloadMgr>.Instance.StartGetFileList();
        }

        public override void StateUpdate()
        {
            // Polling repeats every frame while the fetch is unfinished; on failure the version
            // stored in UserRecord is left as it was, so the next launch checks again.
            if (Singleton<ResDownloadMgr>.Instance.IsGetFileListFinish)
            {
                if (Singleton<ResDownloadMgr>.Instance.IsGetFileListSuccess)
                {
                    Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.CompareFileList);
                }
                else
                {
                    Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Loading);
                }
            }
        }

        public override void StateQuit()
        {

        }
    }

}
