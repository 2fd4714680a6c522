/*
 * Turns the file-list comparison into the next state. StateEnter starts the comparison, and
 * StateUpdate polls it; on success it reads how many bytes are pending at priority 0 and at the
 * configured DownloadPriority. Nothing pending saves the server version so later launches skip the
 * update. Otherwise the player goes to UpdateRes, either directly or after a size prompt whose
 * cancel button quits the app. A failed comparison, or nothing pending at the configured priority,
 * goes to Loading.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class CompareFileListState : GameStateBase
    {
        public CompareFileListState()
        {

        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor CompareFileListState Enter!");
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[8]);
            Singleton<ResDownloadMgr>.Instance.StartCompareFileList();
        }

        public override void StateUpdate()
        {
            if (Singleton<ResDownloadMgr>.Instance.IsCompareFileListFinish)
            {
                if (Singleton<ResDownloadMgr>.Instance.IsCompareFileListSuccess)
                {
                    int allDownloadLen = Singleton<ResDownloadMgr>.Instance.GetDownloadLenByPriority(0);
                    Debug.Log("allDownloadLen:" + allDownloadLen);

                    // Only here is ResVersion written, so CheckResState will find matching
                    // versions next time; the other exits leave it unchanged, and the check
                    // repeats on the next launch.
                    if (allDownloadLen == 0)
                    {
                        Singleton<UserRecord>.Instance.SetInt("ResVersion", Singleton<ResDownloadMgr>.Instance.NewVersion);
                        Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Loading);
                    }
                    else
                    {
                        int priority = GameConfig.GetClientConfigInt("DownloadPriority",0) ;
                        // When the configured priority has nothing pending even though priority 0
                        // does, the branch below goes to Loading without saving the version.
                        int downloadLen = Singleton<ResDownloadMgr>.Instance.GetDownloadLenByPriority(priority) ;
                        if (downloadLen > 0)
                        {
                            if (GameConfig.GetClientConfigInt("District", 0) == 2)
                            {
                                string content = string.Empty;
                                if (GameConfig.GetServerConfig("shenhe") == "1")
                                {
                                    // The byte count becomes megabytes for the {0:N2} placeholder:
                                    // 5,242,880 / 1024 / 1024 = 5.00.
                                    content = string.Format(GameConstant.ShenHeLoadingWords[9], downloadLen / 1024.0f / 1024.0f);
                                    Singleton<InitModule>.Instance.GInitLoadingView.ShowDownloadTips(content, delegate ()
                                    {
                                        Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.UpdateRes);
                                    },
                                    delegate ()
                                    {
                                        // Declining the download exits the application rather than
                                        // continuing with the current resources.
                                        Application.Quit();
                                    });
                                }
                                else
                                {
                                    // District 2 without shenhe set to "1" skips the prompt
                                    // whatever the network.
                                    Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.UpdateRes);
                                }
                            }
                            else if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
                            {
                                string content = string.Format(GameConstant.LoadingWords[9], downloadLen / 1024.0f / 1024.0f);
                                Singleton<InitModule>.Instance.GInitLoadingView.ShowDownloadTips(content, delegate ()
                                {
                                    Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.UpdateRes);
                                },
                                delegate ()
                                {
                                    Application.Quit();
                                });
                            }
                            else
                            {
                                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.UpdateRes);
                            }
                        }
                        else
                        {
                            Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Loading);
                        }
                    }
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
