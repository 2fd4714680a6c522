/*
 * Asset task that does no setup and, on each update, asks its AssetBundleInfo to unload, returning
 * that call's result as the task's update result.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public class UnLoadBundleTask : AssetTask
    {
        private AssetBundleInfo mBundleInfo = null;

        public UnLoadBundleTask(AssetBundleInfo bundleInfo)
        {
            mBundleInfo = bundleInfo;
        }

        protected override bool OnStart()
        {
            return true;
        }

        protected override bool OnUpdate()
        {
            return mBundleInfo.TryUnload();
        }

        protected override void OnEnd()
        {
        }

        protected override void OnReset()
        {
            // After reset OnUpdate would dereference null.
            mBundleInfo = null;
        }

        public override int TaskType { get { return (int)EAssetTask.TT_UnLoad; } }
    }
}
