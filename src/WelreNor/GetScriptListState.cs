/*
 * Fetches the script list through ResDownloadMgr, then polls it each frame. Success goes to
 * CheckScriptList, which starts the check and continues to Loading; failure goes straight to
 * Loading.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class GetScriptListState : GameStateBase
    {
        public GetScriptListState()
        {

        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor GetScriptListState Enter!");
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[5]);
            Singleton<ResDownloadMgr>.Instance.StartGetScriptList();
        }

        public override void StateUpdate()
        {
            // Until the fetch reports finished this does nothing, so the state stays here for as
            // long as ResDownloadMgr keeps working.
            if (Singleton<ResDownloadMgr>.Instance.IsGetScriptListFinish)
            {
                if (Singleton<ResDownloadMgr>.Instance.IsGetScriptListSuccess)
                {
                    Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.CheckScriptList);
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
