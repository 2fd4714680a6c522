/*
 * Starts the WelreNor start component on a fresh scene and drives it frame by frame through
 * EngineLoop, following its progress through messages captured from
 * Application.logMessageReceived, where each state logs its name followed by " Enter". A local
 * FileServer plays the remote side: server info, the signed request, the version, the file lists
 * and the bundles. Each test unhooks its log callback and resets the engine in finally, so a
 * failed assertion leaves no handlers or objects behind.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using WelreNor;
using Xunit;

public class StartupTests
{
    [Fact]
    public void StartComponentRunsTheFlowToPlayingAfterAServerInfoRetry()
    {
        TestEnv.Start();
        var logs = new List<string>();
        // Only the message text is kept, in arrival order, for the ordered checks below.
        Application.LogCallback record = (text, trace, type) => logs.Add(text);
        Application.logMessageReceived += record;
        // The port is picked before any server listens on it, so the first server info request
        // fails.
        int port = TestEnv.FreePort();
        try
        {
            new GameObject("WelreNor").AddComponent<WelreNor.WelreNor>();
            // One frame lets the component start before RootUrl is pointed at the chosen port.
            EngineLoop.Frame();
            GameConfig.SetClientConfig("RootUrl", "http://127.0.0.1:" + port + "/server_info.json");

            // No server yet: the request fails and the message box asks to retry.
            Assert.True(TestEnv.RunUntil(() => logs.Exists(l => l.StartsWith("MsgBox: "))));
            GameObject ok = GameObject.Find("ok_btn");
            // Serves the repository's stubs/server folder on the same port only now, so the retry
            // started by the click finds a server.
            using (var server = new TestEnv.FileServer(Path.Combine(TestEnv.RepoRoot, "stubs", "server"), port))
            {
                ok.GetComponent<ClickEventTriggerListener>().OnPointerClick(new PointerEventData(null));
                Assert.True(TestEnv.RunUntil(() => logs.Contains("main.lua Update 1")));
                // The server info request is signed: ticket is the MD5 of "channel=X&time=T" and the secret key.
                string query = new System.Uri("http://h" + System.Linq.Enumerable.First(server.Requests, r => r.StartsWith("/server_info.json"))).Query;
                var args = System.Web.HttpUtility.ParseQueryString(query);
                Assert.Equal("local", args["channel"]);
                // The expected signature is rebuilt from the request's own time value, so the
                // check does not depend on the clock.
                Assert.Equal(GameTool.GetMD5("channel=local&time=" + args["time"] + GameTool.HttpSecretkey), args["ticket"]);
            }
            // A destroyed GameObject converts to false, so this checks that the message box was
            // removed after the click.
            Assert.False(ok);
            string[] expected = { "InitialState Enter", "FirstEnterState Enter", "GetServerInfoState Enter", "CheckResState Enter",
                "LoadingState Enter", "main.lua Init", "main.lua Preload", "main.lua UpdatePreload 3", "PlayingState Enter", "main.lua Start" };
            // Each step is searched for from where the previous one was found, so the steps must
            // appear in this order with any other lines between them; for example, if
            // "CheckResState Enter" is found at 40, "LoadingState Enter" is searched for from 40
            // on.
            int at = 0;
            foreach (string step in expected)
            {
                int found = logs.FindIndex(at, l => l.Contains(step));
                Assert.True(found >= 0, step);
                at = found;
            }
            // Two entries: the refused first try and the retry after the click.
            Assert.Equal(2, logs.FindAll(l => l.Contains("GetServerInfoState Enter")).Count);
            Assert.Contains(logs, l => l.StartsWith("Font Cache"));

            // Quitting runs the Lua OnQuit hook and destroys the start component, and both show up
            // as log lines.
            EngineLoop.Quit();
            Assert.Contains("main.lua OnQuit", logs);
            Assert.Contains("WelreNor Destroy", logs);
        }
        finally
        {
            Application.logMessageReceived -= record;
            EngineLoop.Reset();
        }
    }

    [Fact]
    public void ServerInfoThatIsNotJsonAsksToRetry()
    {
        string dir = TestEnv.Start();
        var logs = new List<string>();
        Application.LogCallback record = (text, trace, type) => logs.Add(text);
        Application.logMessageReceived += record;
        // The file is served normally, but its body is not JSON; the flow is expected to show the
        // same retry box as for a refused connection.
        File.WriteAllText(Path.Combine(dir, "server_info.json"), "not json");
        // The using declaration keeps the server up until the method returns, after the finally
        // block has run.
        using var server = new TestEnv.FileServer(dir);
        // RootUrl must name the server, whose URL is known only once it has started, so the config
        // copy is written after it.
        TestEnv.ShippedAssetsWith(dir, ("RootUrl", server.Url + "server_info.json"));
        try
        {
            new GameObject("WelreNor").AddComponent<WelreNor.WelreNor>();
            Assert.True(TestEnv.RunUntil(() => logs.Exists(l => l.StartsWith("MsgBox: "))));
        }
        finally
        {
            Application.logMessageReceived -= record;
            EngineLoop.Reset();
        }
    }

    [Fact]
    public void SplashShowsItsPictureThenFadesOutDuringInit()
    {
        string dir = TestEnv.Start();
        string assets = TestEnv.ShippedAssetsWith(dir, ("Splash", "1"));
        byte[] png = new byte[24] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 64, 0, 0, 0, 32 };
        Directory.CreateDirectory(Path.Combine(assets, "splash"));
        File.WriteAllBytes(Path.Combine(assets, "splash", "splash_1.png"), png);
        try
        {
            new GameObject("WelreNor").AddComponent<WelreNor.WelreNor>();
            Assert.True(TestEnv.RunUntil(() => GameObject.Find("splash") != null));
            RectTransform splash = (RectTransform)GameObject.Find("splash").transform;
            // The sprite's width comes from the picture file written above.
            Assert.Equal(64, splash.GetComponent<UnityEngine.UI.Image>().sprite.texture.width);
            // More than two children under the splash's parent means other UI has joined it; after
            // one more frame the splash must be the last sibling, drawn over the rest, and must
            // fill the parent's rect.
            Assert.True(TestEnv.RunUntil(() => splash.parent.childCount > 2));
            EngineLoop.Frame();
            Assert.Equal(splash.parent.childCount - 1, splash.GetSiblingIndex());
            Assert.Equal(((RectTransform)splash.parent).rect, splash.rect);
            Assert.True(TestEnv.RunUntil(() => GameObject.Find("splash") == null));
        }
        finally
        {
            EngineLoop.Reset();
        }
    }

    [Fact]
    public void MissingStreamingAssetIsNotLoaded()
    {
        TestEnv.Start();
        var info = new StreamingAssetInfo("splash/missing.png");
        info.LoadAssetAsync();
        // The test waits only for the state to leave Loading; a file that does not exist must end
        // up unloaded.
        Assert.True(TestEnv.RunUntil(() => info.State != StreamingAssetInfo.AssetState.Loading));
        Assert.True(info.IsUnloaded());
        EngineLoop.Reset();
    }

    [Fact]
    public void UpdateFlowDownloadsTheNewFilesBeforeLoadingAndGivesUpOnAFileLargerThanListed()
    {
        string dir = TestEnv.Start();
        var logs = new List<string>();
        Application.LogCallback record = (text, trace, type) => logs.Add(text);
        Application.logMessageReceived += record;
        // The update server's files sit under android/: a version file holding 7, file and script
        // lists named after that version and packed with ZipData, and the bundles under dl/.
        string root = Path.Combine(dir, "server");
        Directory.CreateDirectory(Path.Combine(root, "android", "dl"));
        byte[] bundle = System.Text.Encoding.UTF8.GetBytes("bundle bytes");
        File.WriteAllBytes(Path.Combine(root, "android", "dl", "ui.ab"), bundle);
        File.WriteAllBytes(Path.Combine(root, "android", "dl", "big.ab"), bundle);
        File.WriteAllText(Path.Combine(root, "android", "versionx"), "7");
        string crc = GameTool.GetCRC32(bundle, bundle.Length, 0xFFFFFFFF).ToString();
        // Each list line reads name|path|size|crc|flag. The 12 listed for ui.ab matches the 12
        // bytes of "bundle bytes". big.ab is listed at 5 bytes but is served with 12, so its
        // download runs past the listed size. Both files hold the same bytes, so one CRC serves
        // both lines.
        File.WriteAllBytes(Path.Combine(root, "android", "filelistx2_7.db"), ZipUtility.ZipData(System.Text.Encoding.UTF8.GetBytes("ui.ab|dl/ui.ab|12|" + crc + "|0\nbig.ab|dl/big.ab|5|" + crc + "|0\n")));
        File.WriteAllBytes(Path.Combine(root, "android", "script_list_7.db"), ZipUtility.ZipData(System.Text.Encoding.UTF8.GetBytes("ui.ab\n")));
        using (var server = new TestEnv.FileServer(root))
        {
            // server_info.json is written only after the server starts because its URLs hold the
            // server's own address.
            File.WriteAllText(Path.Combine(root, "server_info.json"),
                "{\"info\": \"1\", \"version_url\": \"" + server.Url + "\", \"res_url\": \"" + server.Url + "\", \"admin_url\": \"" + server.Url + "\", \"pos_url\": \"pos\"}");
            string assets = TestEnv.ShippedAssetsWith(dir, ("UpdateResEnable", "true"), ("ResRawMode", "false"), ("RootUrl", server.Url + "server_info.json"));
            // The copied local file list cannot be read, so none of the listed files count as
            // already present.
            File.WriteAllText(Path.Combine(assets, "filelist.db"), "not a zip");
            // A carrier data connection makes the flow ask before it downloads; the finally block
            // restores the local-area value for later tests.
            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
            try
            {
                new GameObject("WelreNor").AddComponent<WelreNor.WelreNor>();
                // Off Wi-Fi the download is offered first, with its OK and Cancel words.
                Assert.True(TestEnv.RunUntil(() => GameObject.Find("tips") != null));
                GameObject ok = GameObject.Find("ok_btn");
                Assert.Equal(GameConstant.GameWords[2], ok.GetComponentInChildren<UnityEngine.UI.Text>().text);
                Assert.Equal(GameConstant.GameWords[3], GameObject.Find("cancel_btn").GetComponentInChildren<UnityEngine.UI.Text>().text);
                ok.GetComponent<ClickEventTriggerListener>().OnPointerClick(new PointerEventData(null));
                Assert.True(TestEnv.RunUntil(() => logs.Exists(l => l.Contains("PlayingState Enter"))));
                int at = 0;
                // The same ordered search as in the first startup test, here over the update
                // states.
                foreach (string step in new[] { "CheckResState", "GetFileListState", "CompareFileListState", "UpdateResState", "GetScriptListState", "CheckScriptListState", "LoadingState" })
                {
                    at = logs.FindIndex(at, l => l.Contains(step + " Enter"));
                    Assert.True(at >= 0, step);
                }
                // The file lands under the persistent data path at its listed path, dl/ui.ab, and
                // its listed CRC is recorded for it.
                Assert.Equal(bundle, File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "dl", "ui.ab")));
                Assert.Equal(crc, AssetPathCache.GetInstance().GetFileCrc("ui.ab"));
                // big.ab overflows its handler's buffer: each try ends in error, three tries, then the file is left out.
                Assert.Equal(3, System.Linq.Enumerable.Count(server.Requests, r => r == "/android/dl/big.ab"));
                Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "dl", "big.ab")));
            }
            finally
            {
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                Application.logMessageReceived -= record;
                EngineLoop.Reset();
            }
        }
    }
}
