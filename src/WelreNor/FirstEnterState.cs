/*
 * Handles the first launch before the server-info request. Later launches jump straight to
 * GetServerInfo. A first launch instead runs StartInitDB as a coroutine, which resets ResVersion
 * to 0, drops the AssetPathCache database and copies the client AppDate into UserRecord before
 * moving on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;


namespace WelreNor
{
    [DoNotToLua]
    public class FirstEnterState : GameStateBase
    {
        public FirstEnterState()
        {

        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor FirstEnterState Enter!");
            if (!Singleton<AppDelegate>.Instance.IsFirstEnterGame())
            {
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.GetServerInfo);
            }
            else
            {
                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[7]);
                AppInterface.StartCoroutine(StartInitDB());
            }
        }

        public override void StateUpdate()
        {
        }

        public override void StateQuit()
        {

        }

        IEnumerator StartInitDB()
        {
            // Each yield return null waits one frame, spreading the resets over several frames so
            // frames keep rendering between steps.
            yield return null;
            // A ResVersion of 0 makes CheckResState see a mismatch against any nonzero server
            // version and fetch the file list.
            Singleton<UserRecord>.Instance.SetInt("ResVersion", 0);
            yield return null;
            Singleton<AssetPathCache>.Instance.DropDB();
            yield return null;
            string cfgAppDate = GameConfig.GetClientConfig("AppDate", string.Empty);
            Singleton<UserRecord>.Instance.SetString("AppDate", cfgAppDate);
            yield return null;
            Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.GetServerInfo);
        }
    }
}
