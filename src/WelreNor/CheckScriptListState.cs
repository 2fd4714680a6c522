/*
 * Starts the script-list check on ResDownloadMgr and moves on to Loading within the same
 * StateEnter, without waiting for the check to finish.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class CheckScriptListState : GameStateBase
    {
        public CheckScriptListState()
        {

        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor CheckScriptListState Enter!");
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[5]);
            Singleton<ResDownloadMgr>.Instance.StartCheckScriptList();
            // Calling ChangeState from inside StateEnter runs this state's empty StateQuit and
            // Loading's StateEnter before this call returns.
            Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Loading);
        }

        public override void StateUpdate()
        {

        }

        public override void StateQuit()
        {

        }
    }
}
