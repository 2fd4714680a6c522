/*
 * Fetches the server configuration that later states read through GameConfig.GetServerConfig.
 * StateUpdate first waits for the SDK to supply a channel ID, then sends one signed GET request.
 * It moves to CheckResVersion once the success callback has set mIsFinish. A response is accepted
 * only if it parses as JSON and its "info" value is "1"; otherwise a message box offers a retry
 * that re-enters this state.
 */
using System.Collections.Generic;

using UnityEngine;
using SLua;


namespace WelreNor
{
    [DoNotToLua]
    public class GetServerInfoState : GameStateBase
    {
        /// <summary>
        /// The three flags are reset in StateEnter, so re-entering the state repeats both the
        /// channel wait and the request.
        /// </summary>
        private bool mIsRequest = false;
        private bool mIsFinish = false;
        private bool mSyncDitchID = false;

        public GetServerInfoState()
        {
        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor GetServerInfoState Enter!");
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0);
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(GameConstant.LoadingWords[1]);
            mIsRequest = false;
            mIsFinish = false;
            mSyncDitchID = false;
        }

        public override void StateUpdate()
        {
            if (!mSyncDitchID)
            {

                // The channel ID is polled once per frame; after it arrives this frame still
                // returns, so the request goes out on the next frame.
                if (Singleton<SdkHelper>.Instance.GetDitchID() != null)
                {
                    mSyncDitchID = true;
                    GameConfig.SetClientConfig(GameConstant.DitchIDKey, Singleton<SdkHelper>.Instance.GetDitchID());
                }
                return;
            }

            if (!mIsRequest)
            {
                mIsRequest = true;
                string ditchID = GameConfig.GetClientConfig(GameConstant.DitchIDKey, string.Empty);
                string url = GameConfig.GetRootUrl();

                if (ditchID == string.Empty || url == string.Empty)
                {
                    Debug.LogError("GetServerInfo Error: DitchID Or RootUrl is Null!");
                    return;
                }

                string channelParam = "channel=" + ditchID;
                string timeParam = "time=" + GameTool.GetTimeStamp();
                string versionParam = "ios_version=" + GameConfig.GetClientConfig("AppVersion",string.Empty);
                // The ticket is the MD5 of the channel and time parameters joined with '&' and
                // followed directly by GameTool.HttpSecretkey, e.g. "channel=A&time=T" plus the
                // key.
                string ticketParam = "ticket=" + GameTool.GetMD5(string.Format("{0}&{1}{2}", channelParam, timeParam, GameTool.HttpSecretkey));
                string httpUrl = string.Format("{0}?{1}&{2}&{3}", url, channelParam, timeParam, ticketParam);
                
                Debug.LogFormat("Root Url: {0}", httpUrl);
                HttpRequest.CreateGetRequest(httpUrl,
                    new HttpRequest.HttpSuccessCallBack(OnHttpGetSuccess),
                    new HttpRequest.HttpFailCallBack(OnHttpGetFail)
                    );
            }

            // The HTTP callback only sets mIsFinish; the change of state happens here on a later
            // frame.
            if (mIsFinish)
            {
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.CheckResVersion);
            }
        }

        public override void StateQuit()
        {
            // GInitView is closed on every exit, including a retry that re-enters this state.
            Singleton<InitModule>.Instance.GInitView.CloseView();
        }

        public void OnHttpGetSuccess(byte[] data)
        {
            Dictionary<string, string> serverData = new Dictionary<string, string>();
            if (!JsonConverter.ParseJson(data, ref serverData))
            {
                Debug.LogError("GetServerInfoState: Parse ServerConfig Error!");
                OnHttpGetFail("Parse Error");
                return;
            }

            string code;
            if (serverData.TryGetValue("info", out code) && code == "1")
            {
                // Clearing first drops keys left from any earlier response; every pair, "info"
                // included, is then stored.
                GameConfig.ClearServerConfig();
                foreach (KeyValuePair<string, string> iter in serverData)
                {
                    GameConfig.AddServerConfig(iter.Key, iter.Value);
                }

                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingMode(InitLoadingView.LoadingMode.Normal);
                mIsFinish = true;
            }
            else
            {
                OnHttpGetFail("Info Error");
            }
        }

        public void OnHttpGetFail(string err)
        {
            var msgBox = Singleton<InitModule>.Instance.ShowMsgBox();
            msgBox.SetTitle(GameConstant.LoadingWords[2]);
            msgBox.SetContent(GameConstant.LoadingWords[3]);
            msgBox.SetOkCallBack(delegate (float x, float y)
            {
                // Changing to the current state runs StateQuit and then StateEnter, which resets
                // the flags so the whole sequence starts over.
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.GetServerInfo);
                msgBox.CloseView();
            });
        }
    }
}
