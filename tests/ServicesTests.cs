/*
 * Tests four services on the fresh engine state that TestEnv.Start gives: config lookups with
 * fallbacks, the user record across a close and reopen, HTTP GET success and failure callbacks
 * against a local file server, and the zip helpers on bytes, folders, passwords and archives made
 * by System.IO.Compression.
 */
using System.IO;
using System.Text;
using UnityEngine;
using WelreNor;
using Xunit;

public class ServicesTests
{
    [Fact]
    public void GameConfigReadsShippedConfigAndFallsBackToDefaults()
    {
        TestEnv.Start();
        GameConfig.Init();
        // RootUrl, FPS and ScriptRawMode come from the client_config.json in the repository's
        // src/StreamingAssets, which TestEnv.Start points the app at.
        Assert.Equal("http://127.0.0.1:8765/server_info.json", GameConfig.GetRootUrl());
        Assert.Equal(45, GameConfig.GetClientConfigInt("FPS", 0));
        Assert.True(GameConfig.GetClientConfigBool("ScriptRawMode", false));
        Assert.Equal(7, GameConfig.GetClientConfigInt("NoSuchKey", 7));
        // The expected 3 is also the fallback passed in, so this holds whether the key is absent
        // or set to 3.
        Assert.Equal(3, GameConfig.GetClientConfigInt("DitchID", 3));
        Assert.True(GameConfig.GetClientConfigBool("NoSuchKey", true));
        Assert.Equal("x", GameConfig.GetClientConfig("NoSuchKey", "x"));
    }

    [Fact]
    public void UserRecordKeepsValuesAcrossReopen()
    {
        TestEnv.Start();
        Singleton<UserRecord>.DestroyInstance();
        UserRecord.GetInstance().InitDB();
        // The apostrophe checks that a quote character comes back unchanged.
        UserRecord.GetInstance().SetString("name", "it's");
        UserRecord.GetInstance().SetInt("level", 42);
        UserRecord.GetInstance().SetBool("sound", true);
        // Closing and destroying the singleton first makes the reads below come from the stored
        // data, not from a live instance.
        UserRecord.GetInstance().CloseDB();
        Singleton<UserRecord>.DestroyInstance();

        UserRecord.GetInstance().InitDB();
        Assert.Equal("it's", UserRecord.GetInstance().GetString("name"));
        Assert.Equal(42, UserRecord.GetInstance().GetInt("level"));
        Assert.True(UserRecord.GetInstance().GetBool("sound"));
        Assert.Equal("none", UserRecord.GetInstance().GetString("missing", "none"));
        UserRecord.GetInstance().CloseDB();
        Singleton<UserRecord>.DestroyInstance();
    }

    [Fact]
    public void HttpGetDeliversBodyOrFailure()
    {
        string dir = TestEnv.Start();
        File.WriteAllText(Path.Combine(dir, "hello.txt"), "hello");
        using (var server = new TestEnv.FileServer(dir))
        {
            string body = null, failed = null;
            HttpRequest.CreateGetRequest(server.Url + "hello.txt", (string s) => body = s, (string e) => failed = e);
            // RunUntil pumps frames for up to ten seconds and returns false on timeout, so a stuck
            // request fails the assertion instead of hanging.
            Assert.True(TestEnv.RunUntil(() => body != null || failed != null));
            Assert.Equal("hello", body);

            string refused = null;
            // FreePort stops its listener before returning, so nothing accepts this connection;
            // the success callback would set body to "wrong", which the next assertion rules out.
            HttpRequest.CreateGetRequest("http://127.0.0.1:" + TestEnv.FreePort() + "/", (string s) => body = "wrong", (string e) => refused = e);
            Assert.True(TestEnv.RunUntil(() => refused != null));
            Assert.Equal("hello", body);
        }
    }

    [Fact]
    public void ZipUtilityRoundTripsDataAndFolders()
    {
        string dir = TestEnv.Start();
        byte[] data = Encoding.UTF8.GetBytes("some data to pack, some data to pack");
        Assert.Equal(data, ZipUtility.UnzipData(ZipUtility.ZipData(data)));

        Directory.CreateDirectory(Path.Combine(dir, "src", "sub"));
        File.WriteAllText(Path.Combine(dir, "src", "a.txt"), "A");
        File.WriteAllText(Path.Combine(dir, "src", "sub", "b.txt"), "B");
        string zip = Path.Combine(dir, "out.zip");
        // The zipped folder keeps its own name as the top entry, so its files unpack under
        // unpacked/src.
        Assert.True(ZipUtility.ZipFileList(new[] { Path.Combine(dir, "src") }, zip));
        Assert.True(ZipUtility.UnzipFile(zip, Path.Combine(dir, "unpacked")));
        Assert.Equal("A", File.ReadAllText(Path.Combine(dir, "unpacked", "src", "a.txt")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(dir, "unpacked", "src", "sub", "b.txt")));
        Assert.True(ZipUtility.ZipFileList(new[] { Path.Combine(dir, "src") }, zip, "pw"));
        Assert.Equal("A", Encoding.UTF8.GetString(ZipUtility.GetUnzipData(ZipUtility.CreateZipFile(File.ReadAllBytes(zip), "pw"), "src/a.txt")));

        string plain = Path.Combine(dir, "plain.zip");
        // This archive holds only the entry "x/y.txt" with no folder entry, so UnzipFile must
        // create the x folder itself.
        using (var z = System.IO.Compression.ZipFile.Open(plain, System.IO.Compression.ZipArchiveMode.Create))
        using (var w = new StreamWriter(z.CreateEntry("x/y.txt").Open())) w.Write("Y");
        Assert.True(ZipUtility.UnzipFile(plain, Path.Combine(dir, "plain")));
        Assert.Equal("Y", File.ReadAllText(Path.Combine(dir, "plain", "x", "y.txt")));
    }
}
