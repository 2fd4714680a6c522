using UnityEngine;
using SLua;

namespace WelreNor
{
    /// <summary>
    /// The two asset roots, each ending in '/', so callers append file names directly.
    /// </summary>
    public static class AssetConfig
    {
        public static string StreamingAssetsPath
        {
            get { return Application.streamingAssetsPath + "/"; }
        }

        public static string PersistentDataPath
        {
            get { return Application.persistentDataPath + "/"; }
        }
    }
}
