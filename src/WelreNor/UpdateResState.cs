/*
 * Runs the resource patch download and shows its progress in the loading view, then moves on to
 * GetScriptList. StateEnter starts ResDownloadMgr with three threads at the configured priority
 * and reads the total byte length once. StateUpdate tracks the byte count for display but judges
 * completion by file count. On exit, a mini package keeps downloading in the background; otherwise
 * the thread count is set to 0.
 */
using SLua;
using UnityEngine;
namespace WelreNor
{
    /// <summary>
    /// 补丁状态
    /// </summary>
    [DoNotToLua]
    public class UpdateResState : GameStateBase
    {
        private int mDownloadCurLen = 0;
        private int mDownloadAllLen = 0;
        public UpdateResState()
        {
        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor UpdateResState Enter!");
            int priority = GameConfig.GetClientConfigInt("DownloadPriority", 0);
            // 更新ui
            Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(0.0f);
            // 启动补丁
            Singleton<ResDownloadMgr>.Instance.SetTreadNum(3);
            Singleton<ResDownloadMgr>.Instance.StartDownload(priority);
            mDownloadCurLen = 0;
            mDownloadAllLen = Singleton<ResDownloadMgr>.Instance.DownloadTotalLen;
            // A total of 0 or less becomes 1 so the percent division below cannot divide by zero.
            if (mDownloadAllLen <= 0)
            {
                mDownloadAllLen = 1;
            }
        }

        public override void StateUpdate()
        {
            // Completion is decided by file count, not bytes, so the state moves on as soon as
            // DownloadCurNum reaches DownloadTotalNum.
            if (Singleton<ResDownloadMgr>.Instance.DownloadCurNum >= Singleton<ResDownloadMgr>.Instance.DownloadTotalNum)
            {
                Singleton<GameStateMachine>.Instance.ChangeState(GameStateID.GetScriptList);
            }
            else if (Singleton<ResDownloadMgr>.Instance.DownloadCurLen != mDownloadCurLen)
            {
                // The view updates only on frames where the byte count changed. The text is given
                // megabytes: 5242880 of 20971520 bytes shows as 5 and 20, and the bar as 0.25.
                mDownloadCurLen = Singleton<ResDownloadMgr>.Instance.DownloadCurLen;
                string downloadText = string.Format(GameConstant.LoadingWords[6],
                    (float)mDownloadCurLen / 1024.0f / 1024.0f, (float)mDownloadAllLen / 1024.0f / 1024.0f);
                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingText(downloadText);

                float percent = (float)mDownloadCurLen * 1.0f / (float)mDownloadAllLen;
                Singleton<InitModule>.Instance.GInitLoadingView.SetLoadingPercent(percent);
            }
        }

        public override void StateQuit()
        {
            // A mini package keeps downloading after this state with three threads at priority
            // 9000. Any other package sets the thread count to 0.
            if (GameConfig.GetClientConfigBool("IsMiniPackage", false))
            {
                Singleton<ResDownloadMgr>.Instance.SetTreadNum(3);
                Singleton<ResDownloadMgr>.Instance.StartDownload(9000);
            }
            else
            {
                Singleton<ResDownloadMgr>.Instance.SetTreadNum(0);
            }
        }
    }
}
