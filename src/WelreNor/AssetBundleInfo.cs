using System;
using UnityEngine;
using SLua;

namespace WelreNor
{
    /// <summary>
    /// One asset bundle: its load state and the count of requests that hold it.
    /// </summary>
    [DoNotToLua]
    public class AssetBundleInfo
    {
        private AssetBundleCreateRequest mRequest = null;
        private int mRefCount = 0;

        public AssetBundleInfo(string bundleName, Action<AssetBundleInfo> onLoaded)
        {
            BundleName = bundleName;
            OnLoaded = onLoaded;
        }

        public string BundleName { get; private set; }
        public AssetBundle Bundle { get; private set; }
        public bool IsLoading { get; set; }
        public bool IsLoaded { get; private set; }
        public Action<AssetBundleInfo> OnLoaded;

        public void AddRef()
        {
            ++mRefCount;
        }

        public void DelRef()
        {
            --mRefCount;
        }

        public int RefCount { get { return mRefCount; } }

        public AsyncOperation LoadAssetBundleAsync()
        {
            IsLoading = true;
            mRequest = AssetBundle.LoadFromFileAsync(Singleton<AssetPathCache>.Instance.GetBundlePath(BundleName));
            return mRequest;
        }

        /// <summary>
        /// Takes the bundle the async load made, unless a synchronous load got there first, and tells the
        /// waiting requests. A missing bundle file leaves Bundle null.
        /// </summary>
        public void OnAssetBundleLoaded()
        {
            if (!IsLoaded && mRequest != null)
            {
                Bundle = mRequest.assetBundle;
                IsLoaded = true;
            }
            mRequest = null;
            IsLoading = false;
            if (OnLoaded != null)
            {
                OnLoaded(this);
            }
        }

        public void LoadSync()
        {
            if (!IsLoaded)
            {
                Bundle = AssetBundle.LoadFromFile(Singleton<AssetPathCache>.Instance.GetBundlePath(BundleName));
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Waits while a load is in flight. A bundle held again meanwhile is kept; otherwise it is unloaded.
        /// </summary>
        public bool TryUnload()
        {
            if (IsLoading)
            {
                return false;
            }
            if (mRefCount > 0)
            {
                return true;
            }
            if (Bundle != null)
            {
                Bundle.Unload(false);
                Bundle = null;
            }
            IsLoaded = false;
            return true;
        }
    }
}
