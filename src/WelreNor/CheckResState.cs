/*
 * Decides at startup whether resources need updating. StateEnter first sends a device-count
 * report. It then either goes straight to Loading, when updates are switched off or when server
 * config "shenhe" is "1" outside District 2, or it starts a version fetch on ResDownloadMgr.
 * StateUpdate polls that fetch each frame and compares the server's NewVersion with the ResVersion
 * kept in UserRecord. FirstEnterState resets that stored value to 0, and CompareFileListState
 * writes it once nothing is left to download.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class CheckResState : GameStateBase
    {
        public CheckResState()
        {

        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor CheckResState Enter!");
            SendDeviceCount();
            // District 2 is exempt from the shenhe skip, so it still checks versions when shenhe
            // is "1".
            if (!GameConfig.GetClientConfigBool("UpdateResEnable", false) || (GameConfig.GetServerConfig("shenhe") == "1" && GameConfig.GetClientConfigInt("District", 0) != 2))
            {
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Loading);
            }
            else
            {
                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[4]);
                Singleton<ResDownloadMgr>.Instance.StartGetVersion();
            }
        }

        public override void StateUpdate()
        {
            // Nothing happens until the fetch reports finished; a failed fetch falls through to
            // Loading without touching the stored version.
            if (Singleton<ResDownloadMgr>.Instance.IsGetVersionFinish)
            {
                if (Singleton<ResDownloadMgr>.Instance.IsGetVersionSuccess)
                {
                    int newVer = Singleton<ResDownloadMgr>.Instance.NewVersion;
                    int oldVer = Singleton<UserRecord>.Instance.GetInt("ResVersion", 0);
                    Debug.LogFormat("CheckVersion : {0} {1}", oldVer, newVer);
                    // Example: stored 12 and server 12 go to Loading; a stored 0 after a first
                    // launch and server 12 go to GetFileList.
                    if (oldVer == newVer)
                    {
                        Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.Loading);
                    }
                    else
                    {
                        Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.GetFileList);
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

        void SendDeviceCount()
        {
            string url = GameConfig.GetServerConfig("admin_url") + GameConfig.GetServerConfig("pos_url");
            Dictionary<string, string> cmd = new Dictionary<string, string>()
            {
                {"channel", GameConfig.GetClientConfig(GameConstant.DitchIDKey, string.Empty)},
                {"dev", GameTool.GetDeviceID()},
                {"pos", "1"},
                {"time", GameTool.GetTimeStamp().ToString()}
            };

            var requestUrl = GameTool.CalculateGetUrl(url, cmd);

            // Both callbacks return at once, so neither the response nor a failure affects the
            // state flow.
            HttpRequest.CreateGetRequest(
                  requestUrl,
                  delegate (byte[] data)
                  {
                      return;

                  },
                 delegate (string data)
                 {
                     return;
                 }
              );

        }
    }

}
