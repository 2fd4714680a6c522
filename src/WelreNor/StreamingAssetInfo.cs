using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace WelreNor
{
    /// <summary>
    /// Loads one file under StreamingAssets through WWW and keeps it until unloaded. State goes
    /// Unload, then Loading, then Loaded, and back to Unload on unload or a failed load.
    /// </summary>
    [DoNotToLua]
    public class StreamingAssetInfo 
    {
        [DoNotToLua]
        public enum AssetState
        {
            Unload,
            Loading,
            Loaded
        }

        private WWW mWWW = null;
        private int mRefCount = 0;

        public StreamingAssetInfo(string path)
        {
            AssetPath = path;
            State = AssetState.Unload;
        }

        public string AssetPath { get; private set; }

        public AssetState State { get; private set; }

        public void LoadAssetAsync()
        {
            if (State == AssetState.Unload)
            {
                State = AssetState.Loading;
                AppInterface.StartCoroutine(_LoadAssetAsync());
            }
        }

        private IEnumerator _LoadAssetAsync()
        {
            string path = System.IO.Path.Combine(Application.streamingAssetsPath, AssetPath);

            if (System.IO.Path.IsPathRooted(path))
            {
                path = "file://" + path;
            }

            mWWW = new WWW(path);
            // Yielding the WWW resumes the coroutine only after the request completes.
            yield return mWWW;

            try
            {
                // A reported error, or an exception while checking, disposes the WWW and returns
                // the state to Unload, so LoadAssetAsync can try again.
                if (!string.IsNullOrEmpty(mWWW.error))
                {
                    Debug.LogError("StreamingAssetInfo._LoadAssetAsync(): " + mWWW.error);
                    _Unload();
                }
                else if (mWWW.isDone)
                {
                    State = AssetState.Loaded;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("StreamingAssetInfo._LoadAssetAsync(): " + ex.ToString());
                _Unload();
            }
        }

        public bool TryUnload()
        {
            // True is returned in both cases; with users outstanding the asset stays loaded.
            if (mRefCount > 0)
            {
                return true;
            }

            _Unload();
            return true;
        }

        private void _Unload()
        {
            if (mWWW != null)
            {
                mWWW.Dispose();
                mWWW = null;
            }

            State = AssetState.Unload;
        }

        public void AddRef()
        {
            // Each AddRef needs a matching DelRef before TryUnload will release the file.
            ++mRefCount;
        }

        public void DelRef()
        {
            --mRefCount;
        }

        public bool IsLoaded()
        {
            return State == AssetState.Loaded;
        }

        public bool IsUnloaded()
        {
            return State == AssetState.Unload;
        }

        public Texture2D GetTexture2D()
        {
            // Null comes back unless the load finished without error.
            if (IsLoaded() && mWWW != null)
            {
                return mWWW.texture;
            }

            return null;
        }

        public string GetText()
        {
            if (IsLoaded() && mWWW != null)
            {
                return mWWW.text;
            }

            return null;
        }
    }
}
