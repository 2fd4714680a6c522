/*
 * Drives the resource download manager against a local file server. It fetches a version number,
 * downloads a file list and compares it with the one in StreamingAssets, downloads the differing
 * files and then fetches and checks a script list. Fresh points the server config at the server,
 * sets the StreamingAssets path and recreates the AssetPathCache and ResDownloadMgr singletons;
 * Done closes the cache database and drops both singletons again. Each step is started and then
 * run with TestEnv.RunUntil until its Finish flag turns true. Two smaller tests cover a cancelled
 * download handler and a version URL that keeps failing.
 */
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using WelreNor;
using Xunit;

public class ResDownloadTests
{
    /// <summary>
    /// Gives the CRC32 of the text's UTF-8 bytes as a decimal string, the form used in the fourth
    /// field of each file list line.
    /// </summary>
    static string Crc(string s) { byte[] b = Encoding.UTF8.GetBytes(s); return GameTool.GetCRC32(b, b.Length, 0xFFFFFFFF).ToString(); }

    /// <summary>
    /// Zips by default. The version file and the served files are written raw with zip false, while
    /// the file lists and script lists are zipped.
    /// </summary>
    static void Write(string path, string text, bool zip = true)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        byte[] data = Encoding.UTF8.GetBytes(text);
        File.WriteAllBytes(path, zip ? ZipUtility.ZipData(data) : data);
    }

    static ResDownloadMgr Fresh(string dir, TestEnv.FileServer server, string prefix = "")
    {
        GameConfig.ClearServerConfig();
        GameConfig.AddServerConfig("version_url", server.Url + prefix);
        GameConfig.AddServerConfig("res_url", server.Url + prefix);
        Application.streamingAssetsPath = Path.Combine(dir, "StreamingAssets");
        Singleton<AssetPathCache>.DestroyInstance();
        Singleton<ResDownloadMgr>.DestroyInstance();
        return ResDownloadMgr.GetInstance();
    }

    static void Done()
    {
        AssetPathCache.GetInstance().CloseDB();
        Singleton<AssetPathCache>.DestroyInstance();
        Singleton<ResDownloadMgr>.DestroyInstance();
        GameConfig.ClearServerConfig();
    }

    [Fact]
    public void VersionFileListDownloadsAndScriptList()
    {
        string dir = TestEnv.Start();
        string web = Path.Combine(dir, "web", "android");
        Write(Path.Combine(web, "versionx"), "7", false);
        Write(Path.Combine(web, "files", "good.ab"), "fresh", false);
        Write(Path.Combine(web, "files", "bad.ab"), "xyz", false);
        Write(Path.Combine(web, "files", "busy.ab"), "busy", false);
        // Each line holds name, path, size, CRC and a fifth number. bad.ab lists CRC 12345, which
        // does not match the bytes served for it.
        Write(Path.Combine(web, "filelistx2_7.db"), "same.ab|files/same.ab|4|" + Crc("same") + "|0\n" +
            "good.ab|files/good.ab|5|" + Crc("fresh") + "|5\nbad.ab|files/bad.ab|3|12345|0\nbusy.ab|files/busy.ab|4|" + Crc("busy") + "|0\n" +
            "evil.ab|../evil.ab|3|" + Crc("xyz") + "|9\n");
        // same.ab matches the server's entry, so it is left out of the download list.
        Write(Path.Combine(dir, "StreamingAssets", "filelist.db"), "same.ab|files/same.ab|4|" + Crc("same") + "|0\n");
        using var server = new TestEnv.FileServer(Path.Combine(dir, "web"));
        ResDownloadMgr mgr = Fresh(dir, server);
        AssetPathCache cache = AssetPathCache.GetInstance();
        cache.InitFileList();
        cache.InitDB();

        mgr.StartGetVersion();
        Assert.True(TestEnv.RunUntil(() => mgr.IsGetVersionFinish));
        Assert.True(mgr.IsGetVersionSuccess);
        Assert.Equal(7, mgr.NewVersion);
        mgr.StartGetFileList();
        Assert.True(TestEnv.RunUntil(() => mgr.IsGetFileListFinish));
        mgr.StartCompareFileList();
        Assert.True(TestEnv.RunUntil(() => mgr.IsCompareFileListFinish));
        Assert.True(mgr.IsCompareFileListSuccess);
        // evil.ab, whose path leads up out of the files folder, does not appear in the download
        // list.
        Assert.Equal(new[] { "bad.ab", "busy.ab", "good.ab" }, mgr.GetDownLoadList().OrderBy(s => s));
        // With threshold 0 all three sizes count, 3 + 4 + 5 = 12. With threshold 5 only good.ab,
        // whose fifth field is 5, counts for its 5 bytes.
        Assert.Equal(12, mgr.GetDownloadLenByPriority(0));
        Assert.Equal(5, mgr.GetDownloadLenByPriority(5));

        // busy.ab can't be saved where a folder stands: it fails and the other files are still saved.
        Directory.CreateDirectory(AssetConfig.PersistentDataPath + "files/busy.ab");
        // Three download threads for three files, so all of them run at once.
        mgr.SetTreadNum(3);
        mgr.StartDownload(0);
        Assert.Equal(3, mgr.DownloadTotalNum);
        Assert.True(TestEnv.RunUntil(() => mgr.DownloadCurNum == mgr.DownloadTotalNum));
        Assert.Equal("fresh", File.ReadAllText(AssetConfig.PersistentDataPath + "files/good.ab"));
        Assert.Equal(Crc("fresh"), cache.GetFileCrc("good.ab"));
        // The body served for bad.ab fails its listed CRC, so no CRC is recorded for it. The next
        // line shows it was fetched three times before the manager gave up.
        Assert.Null(cache.GetFileCrc("bad.ab"));
        Assert.Equal(3, server.Requests.Count(r => r == "/android/files/bad.ab"));
        Assert.False(File.Exists(AssetConfig.PersistentDataPath + "files/bad.ab"));
        // Files that failed stay in the download list, while good.ab is removed once it has been
        // saved.
        Assert.Equal(new[] { "bad.ab", "busy.ab" }, mgr.GetDownLoadList().OrderBy(s => s));
        Assert.False(File.Exists(Path.Combine(dir, "evil.ab")));

        string saved = ScriptManager.ScriptListSavePath;
        Directory.CreateDirectory(Path.GetDirectoryName(saved));
        File.Delete(saved);
        // The first list names bad.ab, which is still waiting to be downloaded, so no script list
        // is saved. The second names only files that are present locally, so the list is saved.
        foreach (string names in new[] { "good.ab\nbad.ab\n", "good.ab\nsame.ab\n" })
        {
            Write(Path.Combine(web, "script_list_7.db"), names);
            mgr.StartGetScriptList();
            Assert.True(TestEnv.RunUntil(() => mgr.IsGetScriptListFinish));
            mgr.StartCheckScriptList();
            Assert.True(mgr.IsCheckScriptListFinish);
            Assert.Equal(names.Contains("bad"), !File.Exists(saved));
        }
        // The saved script list has the same bytes as the file served, still zipped.
        Assert.Equal(File.ReadAllBytes(Path.Combine(web, "script_list_7.db")), File.ReadAllBytes(saved));
        Done();
    }

    class CancelledHandler : ResDownloadHandler
    {
        /// <summary>
        /// Built with a 4-byte buffer and cancelled at once, so the first ReceiveData call must
        /// refuse the data.
        /// </summary>
        public CancelledHandler() : base(new byte[4], 4, 0) { Cancel(); }
        public bool Receive() { return ReceiveData(new byte[] { 1 }, 1); }
    }

    [Fact]
    public void CancelledHandlerStopsTheDownload()
    {
        Assert.False(new CancelledHandler().Receive());
    }

    [Fact]
    public void FailingVersionUrlGivesUpAfterThreeTries()
    {
        string dir = TestEnv.Start();
        using var server = new TestEnv.FileServer(dir);
        // The "none/" prefix points both URLs at a folder the server does not have, so every
        // version request fails.
        ResDownloadMgr mgr = Fresh(dir, server, "none/");
        mgr.StartGetVersion();
        Assert.True(TestEnv.RunUntil(() => mgr.IsGetVersionFinish));
        Assert.False(mgr.IsGetVersionSuccess);
        // Each try adds an ?n= query to the version URL, and exactly three tries are made.
        Assert.Equal(3, server.Requests.Count(r => r.StartsWith("/none/android/versionx?n=")));
        Done();
    }
}
