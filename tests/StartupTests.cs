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
        Application.LogCallback record = (text, trace, type) => logs.Add(text);
        Application.logMessageReceived += record;
        int port = TestEnv.FreePort();
        try
        {
            new GameObject("WelreNor").AddComponent<WelreNor.WelreNor>();
            EngineLoop.Frame();
            GameConfig.SetClientConfig("RootUrl", "http://127.0.0.1:" + port + "/server_info.json");

            // No server yet: the request fails and the message box asks to retry.
            Assert.True(TestEnv.RunUntil(() => logs.Exists(l => l.StartsWith("MsgBox: "))));
            GameObject ok = GameObject.Find("ok_btn");
            using (var server = new TestEnv.FileServer(Path.Combine(TestEnv.RepoRoot, "stubs", "server"), port))
            {
                ok.GetComponent<ClickEventTriggerListener>().OnPointerClick(new PointerEventData(null));
                Assert.True(TestEnv.RunUntil(() => logs.Contains("main.lua Update 1")));
                // The server info request is signed: ticket is the MD5 of "channel=X&time=T" and the secret key.
                string query = new System.Uri("http://h" + System.Linq.Enumerable.First(server.Requests, r => r.StartsWith("/server_info.json"))).Query;
                var args = System.Web.HttpUtility.ParseQueryString(query);
                Assert.Equal("local", args["channel"]);
                Assert.Equal(GameTool.GetMD5("channel=local&time=" + args["time"] + GameTool.HttpSecretkey), args["ticket"]);
            }
            Assert.False(ok);
            string[] expected = { "InitialState Enter", "FirstEnterState Enter", "GetServerInfoState Enter", "CheckResState Enter",
                "LoadingState Enter", "main.lua Init", "main.lua Preload", "main.lua UpdatePreload 3", "PlayingState Enter", "main.lua Start" };
            int at = 0;
            foreach (string step in expected)
            {
                int found = logs.FindIndex(at, l => l.Contains(step));
                Assert.True(found >= 0, step);
                at = found;
            }
            Assert.Equal(2, logs.FindAll(l => l.Contains("GetServerInfoState Enter")).Count);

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
}
