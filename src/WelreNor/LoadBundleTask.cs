/*
 * Asset task that starts an asynchronous bundle load on an AssetBundleInfo. It reports done once
 * the load operation is done, then tells the info that the bundle is loaded.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class LoadBundleTask : AssetTask
    {
        private AssetBundleInfo mBundleInfo = null;
        private AsyncOperation mAsyncOperate = null;

        public LoadBundleTask(AssetBundleInfo bundleInfo)
        {
            mBundleInfo = bundleInfo;
        }

        protected override bool OnStart()
        {
            mAsyncOperate = mBundleInfo.LoadAssetBundleAsync();
            return true;
        }

        protected override bool OnUpdate()
        {
            if (mAsyncOperate != null)
            {
                // A null operation counts as finished, so OnEnd still runs OnAssetBundleLoaded.
                return mAsyncOperate.isDone;
            }

            return true;
        }

        protected override void OnEnd()
        {
            mBundleInfo.OnAssetBundleLoaded();
        }
        
        protected override void OnReset()
        {
            // After this the task holds no bundle, and OnStart would dereference null.
            mAsyncOperate = null;
            mBundleInfo = null;
        }

        public override int TaskType { get { return (int)EAssetTask.TT_Load; } }
    }
}
