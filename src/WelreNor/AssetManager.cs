/*
 * Hands out request ids for assets in asset bundles and counts, per bundle, the requests holding
 * it. A request finishes at once when its bundle is already loaded, or waits on a LoadBundleTask
 * that Update drives each frame; finished ids queue until GetFinishRequest takes them in order.
 * UnLoad ends a request and queues an UnLoadBundleTask once its bundle has no holder. The typed
 * getters load bundles synchronously and take no reference.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace WelreNor
{
    /// <summary>
    /// Loads asset bundles for requests, asynchronously through a task queue that Update drives, or at once
    /// for the typed getters. A request holds its bundle until UnLoad.
    /// </summary>
    public class AssetManager : Singleton<AssetManager>
    {
        /// <summary>
        /// Ties a request id to its bundle and to the asset name checked when that bundle finishes.
        /// </summary>
        private class Request
        {
            public AssetBundleInfo info;
            public string assetName;
        }

        /// <summary>
        /// What GetFinishRequest returns when nothing has finished; never a request id.
        /// </summary>
        public static readonly int NoRequest = -1;

        /// <summary>
        /// One entry per bundle name, made on first use by GetBundleInfo and dropped only by Stop.
        /// </summary>
        private Dictionary<string, AssetBundleInfo> mBundles = new Dictionary<string, AssetBundleInfo>();
        /// <summary>
        /// Live requests; an id leaves only through UnLoad or Stop.
        /// </summary>
        private Dictionary<int, Request> mRequests = new Dictionary<int, Request>();
        /// <summary>
        /// Finished ids with whether their asset was found, in finishing order.
        /// </summary>
        private Queue<KeyValuePair<int, bool>> mFinished = new Queue<KeyValuePair<int, bool>>();
        private List<AssetTask> mTasks = new List<AssetTask>();
        /// <summary>
        /// Pre-incremented, so the first id is 1 and NoRequest (-1) is never handed out.
        /// </summary>
        private int mNextRequestId = 0;

        public static AssetManager GetInstance()
        {
            return Singleton<AssetManager>.Instance;
        }

        public void Start()
        {
        }

        public void Update()
        {
            // Iterates a copy so finished tasks can be removed from mTasks inside the loop.
            foreach (AssetTask task in mTasks.ToArray())
            {
                if (task.Update())
                {
                    mTasks.Remove(task);
                    task.Reset();
                }
            }
        }

        public void Stop()
        {
            foreach (AssetBundleInfo info in mBundles.Values)
            {
                if (info.Bundle != null)
                {
                    // Unload(false) frees the bundle but leaves assets already loaded from it
                    // alive.
                    info.Bundle.Unload(false);
                }
            }
            mBundles.Clear();
            mRequests.Clear();
            mFinished.Clear();
            mTasks.Clear();
        }

        private AssetBundleInfo GetBundleInfo(string bundleName)
        {
            AssetBundleInfo info;
            if (!mBundles.TryGetValue(bundleName, out info))
            {
                // Every info reports to OnBundleLoaded when its load ends.
                info = new AssetBundleInfo(bundleName, OnBundleLoaded);
                mBundles.Add(bundleName, info);
            }
            return info;
        }

        private void OnBundleLoaded(AssetBundleInfo info)
        {
            foreach (KeyValuePair<int, Request> kv in mRequests)
            {
                // IsQueued keeps an id already waiting in mFinished from being queued a second
                // time.
                if (kv.Value.info == info && !IsQueued(kv.Key))
                {
                    // Success needs both a bundle (a missing file leaves it null) and the named
                    // asset inside it.
                    mFinished.Enqueue(new KeyValuePair<int, bool>(kv.Key, info.Bundle != null && info.Bundle.Contains(kv.Value.assetName)));
                }
            }
        }

        private bool IsQueued(int id)
        {
            // A linear scan, so its cost grows with the number of unread finished ids.
            foreach (KeyValuePair<int, bool> kv in mFinished)
            {
                if (kv.Key == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts loading the asset's bundle; the new request id comes back from GetFinishRequest once done.
        /// </summary>
        public int LoadAssetAsync(string bundleName, string assetName)
        {
            int id = ++mNextRequestId;
            AssetBundleInfo info = GetBundleInfo(bundleName);
            // The request holds the bundle from here until UnLoad.
            info.AddRef();
            mRequests.Add(id, new Request { info = info, assetName = assetName });
            // Three cases: loaded and idle finishes at once, so the id is in mFinished before this
            // returns; idle and unloaded starts one LoadBundleTask; already loading adds nothing,
            // since OnBundleLoaded will queue this id with the others.
            if (info.IsLoaded && !info.IsLoading)
            {
                mFinished.Enqueue(new KeyValuePair<int, bool>(id, info.Bundle != null && info.Bundle.Contains(assetName)));
            }
            else if (!info.IsLoading)
            {
                // Set now, before the task runs, so a second request in the same frame does not
                // add a second task.
                info.IsLoading = true;
                mTasks.Add(new LoadBundleTask(info));
            }
            return id;
        }

        /// <summary>
        /// One finished request id a call, each once, with whether its asset is there; NoRequest when none.
        /// </summary>
        public int GetFinishRequest(out bool success)
        {
            // Callers poll this; an empty queue gives NoRequest with success false.
            if (mFinished.Count == 0)
            {
                success = false;
                return NoRequest;
            }
            KeyValuePair<int, bool> kv = mFinished.Dequeue();
            success = kv.Value;
            return kv.Key;
        }

        /// <summary>
        /// Ends a request; its bundle is unloaded once no request holds it.
        /// </summary>
        public void UnLoad(int requestId)
        {
            Request req;
            if (!mRequests.TryGetValue(requestId, out req))
            {
                // An unknown or already ended id is ignored, so a second UnLoad of the same id
                // does nothing.
                return;
            }
            mRequests.Remove(requestId);
            req.info.DelRef();
            // Example: two requests on one bundle give RefCount 2; the first UnLoad leaves 1 and
            // queues nothing, the second leaves 0 and queues an UnLoadBundleTask, which TryUnload
            // lets keep the bundle if a new request holds it by then.
            if (req.info.RefCount <= 0)
            {
                mTasks.Add(new UnLoadBundleTask(req.info));
            }
        }

        /// <summary>
        /// Unloads every loaded bundle that no request holds.
        /// </summary>
        public void UnLoadUnuseAsset()
        {
            foreach (AssetBundleInfo info in mBundles.Values)
            {
                // Bundles loaded only by the typed getters hold no reference, so they are unloaded
                // here too.
                if (info.IsLoaded && info.RefCount <= 0)
                {
                    mTasks.Add(new UnLoadBundleTask(info));
                }
            }
        }

        public T GetAssetObjWithType<T>(string bundleName, string assetName) where T : Object
        {
            AssetBundleInfo info = GetBundleInfo(bundleName);
            // Loads on the calling thread without taking a reference; if an async load is in
            // flight, OnAssetBundleLoaded later keeps this bundle.
            info.LoadSync();
            if (info.Bundle == null)
            {
                // A missing bundle file returns null without logging; only a missing asset is
                // logged below.
                return null;
            }
            T asset = info.Bundle.LoadAsset<T>(assetName);
            if (asset == null)
            {
                Debug.LogErrorFormat("AssetManager: Can't Find {0} In {1}!", assetName, bundleName);
            }
            return asset;
        }

        public TextAsset GetTextAsset(string bundleName, string assetName)
        {
            return GetAssetObjWithType<TextAsset>(bundleName, assetName);
        }

        public Material GetMaterial(string bundleName, string assetName)
        {
            return GetAssetObjWithType<Material>(bundleName, assetName);
        }

        public AudioClip GetAudioClipAsset(string bundleName, string assetName)
        {
            return GetAssetObjWithType<AudioClip>(bundleName, assetName);
        }

        public ShaderDesc GetShaderDesc(string bundleName, string assetName)
        {
            return GetAssetObjWithType<ShaderDesc>(bundleName, assetName);
        }

        public UIAtlasDesc GetUIAtlasDesc(string bundleName, string assetName)
        {
            return GetAssetObjWithType<UIAtlasDesc>(bundleName, assetName);
        }

        public Sprite GetSprite(string bundleName, string spriteName)
        {
            return GetAssetObjWithType<Sprite>(bundleName, spriteName);
        }
    }
}
