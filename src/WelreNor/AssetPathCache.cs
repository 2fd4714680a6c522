using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// Where each bundle lives: the file list packaged in StreamingAssets, and the downloaded files recorded
    /// in a database in the persistent path, which win over the packaged copy.
    /// </summary>
    public class AssetPathCache : Singleton<AssetPathCache>
    {
        private class FileEntry
        {
            public string filePath;
            public string crc;
        }

        private readonly string mDbName = "res.ndb";
        private readonly string mFileListName = "filelist.db";
        private SqliteTool mSqlTool = null;
        private Dictionary<string, FileEntry> mFileList = new Dictionary<string, FileEntry>();
        private Dictionary<string, FileEntry> mDBCache = new Dictionary<string, FileEntry>();

        public AssetPathCache()
        {
        }

        public static AssetPathCache GetInstance()
        {
            return Singleton<AssetPathCache>.Instance;
        }

        public string GetFileListPath()
        {
            return AssetConfig.StreamingAssetsPath + mFileListName;
        }

        /// <summary>
        /// Reads the packaged file list: zipped text, one bundleName|filePath|fileSize|crc32|priority a line.
        /// </summary>
        public void InitFileList()
        {
            mFileList.Clear();
            byte[] data = FileUtils.GetFileData(GetFileListPath());
            if (data == null)
            {
                Debug.LogError("AssetPathCache: No File List " + GetFileListPath());
                return;
            }
            data = ZipUtility.UnzipData(data);
            if (data == null)
            {
                Debug.LogError("AssetPathCache: Bad File List " + GetFileListPath());
                return;
            }
            string text = Encoding.UTF8.GetString(data);
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                string[] parts = line.Split('|');
                if (parts.Length == 5)
                {
                    mFileList[parts[0]] = new FileEntry { filePath = parts[1], crc = parts[3] };
                }
            }
        }

        public void InitDB()
        {
            if (mSqlTool != null)
            {
                return;
            }
            mSqlTool = new SqliteTool();
            mSqlTool.OpenDB("URI=file:" + AssetConfig.PersistentDataPath + mDbName);
            CreateDB();
            mDBCache.Clear();
            DbDataReader reader = mSqlTool.ExecuteQuery("SELECT BundleName, FilePath, Crc FROM ResInfo WHERE Flag = 1");
            while (reader.Read())
            {
                mDBCache[reader.GetString(0)] = new FileEntry { filePath = reader.GetString(1), crc = reader.GetString(2) };
            }
            reader.Close();
        }

        public void CreateDB()
        {
            if (mSqlTool != null)
            {
                mSqlTool.ExecuteCmd("CREATE TABLE IF NOT EXISTS ResInfo(BundleName char(512), FilePath char(512), Crc char(64), Flag int, PRIMARY KEY (BundleName))");
            }
        }

        /// <summary>
        /// Forgets every downloaded file; with the database closed, its file is deleted.
        /// </summary>
        public void DropDB()
        {
            mDBCache.Clear();
            if (mSqlTool != null)
            {
                mSqlTool.ExecuteCmd("DROP TABLE IF EXISTS ResInfo");
                CreateDB();
            }
            else if (File.Exists(AssetConfig.PersistentDataPath + mDbName))
            {
                File.Delete(AssetConfig.PersistentDataPath + mDbName);
            }
        }

        public void CloseDB()
        {
            if (mSqlTool != null)
            {
                mSqlTool.CloseDB();
                mSqlTool = null;
            }
        }

        /// <summary>
        /// The downloaded copy's CRC, else the packaged one's, else null.
        /// </summary>
        public string GetFileCrc(string bundleName)
        {
            FileEntry entry;
            if (mDBCache.TryGetValue(bundleName, out entry) || mFileList.TryGetValue(bundleName, out entry))
            {
                return entry.crc;
            }
            return null;
        }

        /// <summary>
        /// The downloaded copy in the persistent path, else the packaged one in StreamingAssets.
        /// </summary>
        public string GetBundlePath(string bundleName)
        {
            FileEntry entry;
            if (mDBCache.TryGetValue(bundleName, out entry))
            {
                return AssetConfig.PersistentDataPath + entry.filePath;
            }
            if (mFileList.TryGetValue(bundleName, out entry))
            {
                return AssetConfig.StreamingAssetsPath + entry.filePath;
            }
            return AssetConfig.StreamingAssetsPath + bundleName;
        }

        /// <summary>
        /// Records a downloaded file; false when the database is closed or the write fails.
        /// </summary>
        public bool UpdateDBCache(string bundleName, string filePath, string crc, int flag)
        {
            if (mSqlTool == null)
            {
                return false;
            }
            if (!mSqlTool.ExecuteCmd("REPLACE INTO ResInfo(BundleName, FilePath, Crc, Flag) VALUES(@p0, @p1, @p2, @p3)", bundleName, filePath, crc, flag))
            {
                return false;
            }
            if (flag == 1)
            {
                mDBCache[bundleName] = new FileEntry { filePath = filePath, crc = crc };
            }
            return true;
        }

        public void ClearPathCache()
        {
            mFileList.Clear();
            mDBCache.Clear();
        }

        /// <summary>
        /// The packaged script list (zipped, one bundle name a line) from StreamingAssets; null when missing.
        /// </summary>
        public byte[] InitScriptList()
        {
            return FileUtils.GetFileData(AssetConfig.StreamingAssetsPath + ScriptManager.ScriptListName + ScriptManager.ScriptListExt);
        }
    }
}
