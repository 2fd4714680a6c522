/*
 * Keeps two string tables: the client config, read from client_config.json in StreamingAssets by
 * Init, and the server config filled through the setters. Getters fall back to the caller's
 * default, or to an empty string for server keys, so a missing file or key never throws.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// Client config, read once from a flat JSON file in StreamingAssets, and the server config that
    /// GetServerInfoState stores. Every value is kept as a string.
    /// </summary>
    public static class GameConfig
    {
        public static readonly string ClientConfigName = "client_config.json";

        private static Dictionary<string, string> mClientConfig = new Dictionary<string, string>();
        private static Dictionary<string, string> mServerConfig = new Dictionary<string, string>();

        public static Font DefaultFont { get; set; }
        public static Sprite DefaultSprite { get; set; }
        public static RuntimeAnimatorController DefaultAnimatorController { get; set; }

        public static void Init()
        {
            // A fresh table each call, so calling Init again drops values set through
            // SetClientConfig.
            mClientConfig = new Dictionary<string, string>();
            byte[] data = FileUtils.GetFileData(AssetConfig.StreamingAssetsPath + ClientConfigName);
            // A missing file logs and leaves the table empty, so every getter returns its default.
            if (data == null || !JsonConverter.ParseJson(data, ref mClientConfig))
            {
                Debug.LogError("GameConfig: Load " + ClientConfigName + " Error!");
            }
        }

        public static string GetClientConfig(string key, string def)
        {
            string value;
            return mClientConfig.TryGetValue(key, out value) ? value : def;
        }

        public static int GetClientConfigInt(string key, int def)
        {
            int value;
            // A missing key passes null to int.TryParse, which fails, so def comes back; so does
            // text like "12a".
            return int.TryParse(GetClientConfig(key, null), out value) ? value : def;
        }

        public static bool GetClientConfigBool(string key, bool def)
        {
            string value = GetClientConfig(key, null);
            // Only these exact spellings count: "True" or "yes" falls through to def.
            if (value == "1" || value == "true")
            {
                return true;
            }
            if (value == "0" || value == "false")
            {
                return false;
            }
            return def;
        }

        public static void SetClientConfig(string key, string value)
        {
            mClientConfig[key] = value;
        }

        /// <summary>
        /// The server info address: DevRootUrl when GameMode is dev, else RootUrl; empty when unset.
        /// </summary>
        public static string GetRootUrl()
        {
            // Example: GameMode equal to GameConstant.GameModeDev reads DevRootUrl; any other or
            // missing mode reads RootUrl.
            bool dev = GetClientConfig(GameConstant.GameModeKey, string.Empty) == GameConstant.GameModeDev;
            return GetClientConfig(dev ? "DevRootUrl" : "RootUrl", string.Empty);
        }

        public static string GetServerConfig(string key)
        {
            string value;
            // Missing keys give an empty string, not null.
            return mServerConfig.TryGetValue(key, out value) ? value : string.Empty;
        }

        public static void SetServerConfig(string key, string value)
        {
            mServerConfig[key] = value;
        }

        public static void AddServerConfig(string key, string value)
        {
            mServerConfig[key] = value;
        }

        public static void ClearServerConfig()
        {
            mServerConfig.Clear();
        }
    }
}
