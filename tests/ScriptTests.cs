/*
 * Checks ScriptManager and the managers that call into Lua: loading scripts from raw files and
 * from bundles, calling main-module functions, controlling garbage collection, SDK events, network
 * callbacks, area-of-interest callbacks and the Lua profiler report. The main module in Scripts
 * has Rec, which builds callbacks that append their tag and arguments to a log; Log reads that log
 * back as one comma-joined string, so each test checks what Lua saw with a single comparison.
 * xUnit makes a new instance for each test, so mDir is a fresh TestEnv directory every time.
 * Dispose tears down the Lua state, the singletons and the static delegates, and restores the
 * config and the StreamingAssets path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SLua;
using UnityEngine;
using WelreNor;
using Xunit;

public class ScriptTests : IDisposable
{
    /// <summary>
    /// Keys are paths relative to the script root, so require('game.mod') loads game/mod.lua.
    /// </summary>
    static readonly Dictionary<string, string> Scripts = new Dictionary<string, string>
    {
        ["main.lua"] = @"local mod = require('game.mod')
local M = { log = {} }
local function rec(...)
  local t = {}
  for i = 1, select('#', ...) do t[#t + 1] = tostring((select(i, ...))) end
  M.log[#M.log + 1] = table.concat(t, ' ')
end
function M.Init() M.ready = mod.name end
function M.Get() return M.ready end
function M.Log() return table.concat(M.log, ',') end
function M.Rec(tag) return function(...) rec(tag, ...) end end
function M.OnSDKEvent(ev, p) rec(ev, p.k) end
return M",
        ["game/mod.lua"] = "return { name = 'mod' }",
    };

    readonly string mDir = TestEnv.Start();

    /// <summary>
    /// Writes the scripts under mDir/scripts and a config module under cfg/config, then switches to
    /// raw mode. Loading is expected to finish without any frames.
    /// </summary>
    ScriptManager LoadRaw()
    {
        foreach (var kv in Scripts) WriteFile(Path.Combine(mDir, "scripts", kv.Key), kv.Value);
        WriteFile(Path.Combine(mDir, "cfg", "config", "items.lua"), "return { count = 3 }");
        Application.dataPath = mDir;
        GameConfig.SetClientConfig("ScriptRawMode", "true");
        GameConfig.SetClientConfig("ScriptRawPath", "scripts");
        GameConfig.SetClientConfig("ScriptConfigPath", Path.Combine(mDir, "cfg"));
        ScriptManager sm = ScriptManager.GetInstance();
        sm.Init();
        sm.StartLoadScript();
        Assert.True(sm.IsLoadFinish());
        return sm;
    }

    static void WriteFile(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    static object Lua(string code) { return ScriptManager.GetInstance().GetLuaState().doString(code); }

    static string Log() { return (string)Lua("return require('main').Log()"); }

    /// <summary>
    /// Runs after each test, also when an assertion fails.
    /// </summary>
    public void Dispose()
    {
        ScriptManager.GetInstance().GetLuaState().Dispose();
        Singleton<NetManager>.DestroyInstance();
        Singleton<AoiManager>.DestroyInstance();
        Singleton<LuaProfile>.DestroyInstance();
        Singleton<SdkHelper>.DestroyInstance();
        Singleton<AssetManager>.DestroyInstance();
        Singleton<AssetPathCache>.DestroyInstance();
        Singleton<ScriptManager>.DestroyInstance();
        LuaState.errorDelegate = null;
        LuaState.loaderDelegate = null;
        Application.streamingAssetsPath = Path.Combine(TestEnv.RepoRoot, "src", "StreamingAssets");
        GameConfig.Init();
    }

    [Fact]
    public void RawModeLoadsMainAndCallsItsFunctions()
    {
        ScriptManager sm = LoadRaw();
        object ret;
        // CallFunction returns true for a function that main defines and false for a name it
        // lacks.
        Assert.True(sm.CallFunction("Init"));
        Assert.True(sm.CallFunction("Get", out ret));
        Assert.Equal("mod", ret);
        Assert.False(sm.CallFunction("Missing"));
        Lua_WelreNor_ScriptManager.reg(sm.GetLuaState().L);
        // Slua.out stands in for the out parameter, and Lua gets the bool result followed by the
        // out value.
        Assert.Equal("mod", Lua("local ok, r = WelreNor.ScriptManager.GetInstance():CallFunction('Get', Slua.out) return r"));
        sm.OnUpdate();
        // require('config/items') is resolved against ScriptConfigPath, where LoadRaw wrote
        // items.lua.
        Assert.Equal(3L, Convert.ToInt64(Lua("return require('config/items').count")));

        // With the collector stopped, the 20000 tables stay in memory until RunGC. Freeing them
        // must more than halve the reported memory, and the collector stays stopped afterwards.
        sm.StopGC();
        sm.DoString("junk = {} for i = 1, 20000 do junk[i] = {} end");
        int full = sm.GetMemory();
        sm.DoString("junk = nil");
        sm.RunGC();
        Assert.True(sm.GetMemory() < full / 2);
        Assert.Equal(false, Lua("return collectgarbage('isrunning')"));
    }

    /// <summary>
    /// Bundle loads only move forward while AssetManager.Update runs, so this component calls it on
    /// every frame.
    /// </summary>
    class AssetUpdater : MonoBehaviour
    {
        void Update() { AssetManager.GetInstance().Update(); }
    }

    [Fact]
    public void BundleModeServesRequireFromListedBundles()
    {
        var zip = new MemoryStream();
        // leaveOpen true keeps the memory stream usable after the archive is disposed, and
        // disposing the archive writes out the complete zip.
        using (var archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true))
            foreach (var kv in Scripts)
                using (var w = new StreamWriter(archive.CreateEntry(kv.Key).Open())) w.Write(kv.Value);
        Application.streamingAssetsPath = Path.Combine(mDir, "StreamingAssets");
        TestEnv.WriteBundle(Path.Combine(mDir, "StreamingAssets", "script", "s1.ab"), ("data", zip.ToArray()));
        Directory.CreateDirectory(Path.GetDirectoryName(ScriptManager.ScriptListSavePath));
        // The saved script list is zipped and names the one bundle, with a CRLF line ending.
        File.WriteAllBytes(ScriptManager.ScriptListSavePath, ZipUtility.ZipData(Encoding.UTF8.GetBytes("script/s1.ab\r\n")));
        new GameObject("assets").AddComponent<AssetUpdater>();
        GameConfig.SetClientConfig("ScriptRawMode", "false");
        ScriptManager sm = ScriptManager.GetInstance();
        sm.Init();
        sm.StartLoadScript();
        bool done = TestEnv.RunUntil(sm.IsLoadFinish);
        // The list is deleted before the assertion, so it is removed even if loading never
        // finished.
        File.Delete(ScriptManager.ScriptListSavePath);
        Assert.True(done);
        object ret;
        Assert.True(sm.CallFunction("Init"));
        Assert.True(sm.CallFunction("Get", out ret));
        Assert.Equal("mod", ret);
    }

    [Fact]
    public void SdkEventsReachLuaOnePerUpdate()
    {
        LoadRaw();
        SdkHelper sdk = SdkHelper.GetInstance();
        sdk.OnSdkEvent("login", new Dictionary<string, string> { ["k"] = "a" });
        sdk.OnSdkEvent("pay");
        sdk.Update();
        // Each Update passes one queued event to main.OnSDKEvent, in the order the events were
        // sent.
        Assert.Equal("login a", Log());
        sdk.Update();
        // "pay" was sent without a dictionary, and Lua receives a parameter whose k is nil.
        Assert.Equal("login a,pay nil", Log());
    }

    [Fact]
    public void NetManagerCallsLuaForConnectReceiveAndDisconnect()
    {
        LoadRaw();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        NetManager net = NetManager.GetInstance();
        net.Start();
        net.RegisterLuaHandler((LuaFunction)Lua("return require('main').Rec('connect')"),
            (LuaFunction)Lua("return require('main').Rec('disconnect')"), (LuaFunction)Lua("return require('main').Rec('recv')"));
        // Connecting to a port with no listener returns -1 instead of a connection id.
        Assert.Equal(-1, net.Connect("127.0.0.1", (ushort)TestEnv.FreePort()));
        int id = net.Connect("127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port);
        var peer = listener.AcceptTcpClient();
        net.SetBackGroundHeartBeatInfo(id, 9);
        net.SetBackGroundHeartBeatEnable(true, 60, 60);
        var frame = new byte[12];
        peer.GetStream().ReadExactly(frame);
        // Once the heartbeat is enabled for connection id with the value 9, the first 12 bytes the
        // peer reads must equal this fixed frame.
        Assert.Equal(new byte[] { 9, 0, 0, 0, 4, 0, 0, 0, 0, 0, 0, 0 }, frame);
        peer.GetStream().Write("hi"u8);
        // Received data reaches Lua only through net.Update, so it is called on every polling
        // step.
        Assert.True(TestEnv.RunUntil(() => { net.Update(); return Log().Contains("recv"); }));
        net.Disconnect(id);
        net.Update();
        net.Stop();
        listener.Stop();
        // Each callback gets the connection id, and the order is connect, then receive, then
        // disconnect.
        Assert.Equal($"connect {id} true,recv {id} hi,disconnect {id}", Log());
    }

    [Fact]
    public void AoiManagerCallsLuaOnEnterAndLeave()
    {
        ScriptManager sm = LoadRaw();
        Lua_WelreNor_AoiManager.reg(sm.GetLuaState().L);
        object w = Lua(@"local m = require('main')
local aoi = WelreNor.AoiManager.GetInstance()
aoi:RegisterLuaHandler(m.Rec('enter'), m.Rec('leave'))
aoi:InitAoiInfo(100, 100, 10, 10)
local w = aoi:AddWatcher(1, 50, 50, 5, 0)
aoi:AddObj(2, 53, 50, 0)
aoi:Update()
aoi:GetAoiZoneObjs(55, m.Rec('zone'))
aoi:UpdateObj(2, 70, 50)
aoi:Update()
return w");
        // Object 2 starts 3 units from watcher 1 at (50,50), and the first Update logs enter with
        // the watcher handle w. GetAoiZoneObjs reports object 2 through the zone callback. After
        // moving to (70,50), 20 units away, the next Update logs leave.
        Assert.Equal($"enter 2 {w},zone 2,leave 2 {w}", Log());
    }

    [Fact]
    public void LuaProfileSavesItsReport()
    {
        LoadRaw();
        LuaProfile prof = LuaProfile.GetInstance();
        prof.Start();
        prof.AddUserData("scene", "town");
        prof.Stop();
        prof.Save();
        // The report file is named after the current frame count and stored in the persistent data
        // folder.
        string report = File.ReadAllText(AssetConfig.PersistentDataPath + "profile_" + Time.frameCount + ".txt");
        Assert.Contains("scene=town", report);
        Assert.Contains("lua_memory_kb=", report);
    }
}
