/*
 * Boots the game config, the user record database and the script manager, then runs Lua against
 * the loaded state to check that scripts reach engine and game classes through the registered
 * bindings. One chunk gathers many results into a table that the C# side checks key by key. Two
 * Lua functions built beforehand are then called with C# objects: a map description and a
 * transform. The finally block closes the record database, disposes the Lua state, clears the
 * static Lua delegates and resets the engine loop, so later tests start from a clean setup.
 */
using System.IO;
using SLua;
using UnityEngine;
using WelreNor;
using Xunit;

public class LuaApiTests
{
    [Fact]
    public void ScriptsReachEveryAreaThroughTheRegisteredBindings()
    {
        string dir = TestEnv.Start();
        GameConfig.Init();
        UserRecord.GetInstance().InitDB();
        ScriptManager.GetInstance().Init();
        ScriptManager.GetInstance().StartLoadScript();
        // The test expects loading to be complete straight after StartLoadScript, with no engine
        // frames run in between.
        Assert.True(ScriptManager.GetInstance().IsLoadFinish());
        LuaState lua = ScriptManager.GetInstance().GetLuaState();
        var host = new GameObject("panel");
        // Built once so a C# transform can be handed to EventTriggerListener.Get from the Lua
        // side; the component it returns is checked at the end.
        var probe = (LuaFunction)lua.doString("return function(t) return EventTriggerListener.Get(t) end");
        // Reads the list with Lua's length operator and with its Count property, then indexes it
        // with a[1]. With assets "a" then "b", the expected "2 2 b 0" shows that index 1 gives the
        // second element, so lists are indexed from zero in Lua.
        var readMap = (LuaFunction)lua.doString(
            "return function(m) local a = m._assetList return #a .. ' ' .. a.Count .. ' ' .. a[1]._assetName .. ' ' .. m._elementList.Count end");
        try
        {
            var results = (LuaTable)lua.doString(@"
                local r = {}
                r.ditch = WelreNor.GameConfig.GetClientConfig('DitchID', 'none')
                local rec = WelreNor.UserRecord.GetInstance()
                rec:SetInt('lua', 5)
                r.int = rec:GetInt('lua', 0)
                r.downloads = #WelreNor.ResDownloadMgr.GetInstance():GetDownloadList()
                local net = WelreNor.NetManager.GetInstance()
                net:ReuseProtocal()
                r.crc = WelreNor.AssetPathCache.GetInstance():GetFileCrc('none.ab') == nil
                r.path = WelreNor.FileUtils.CombinePath('a', 'b')
                r.zip = WelreNor.ZipUtility.UnzipData(WelreNor.ZipUtility.ZipData('hello'))
                r.json = WelreNor.JsonConverter.ParseJson('{""a"":1}', nil)
                r.status = behaviac.EBTStatus.BT_SUCCESS
                r.autoplay = DG.Tweening.AutoPlay.AutoPlayTweeners
                r.ok, r.err = pcall(WelreNor.FileUtils.CombinePath, {}, 1)
                r.crc32 = WelreNor.GameTool.GetCRC32('hello', 5, 0xFFFFFFFF)
                WelreNor.ParticleTestTool.effPathArr = { 'a.prefab', 'b.prefab' }
                local paths = WelreNor.ParticleTestTool.effPathArr
                r.paths = #paths .. ' ' .. paths.Length .. ' ' .. paths[0]
                return r");
            // The default 'none' is not used, so the config loaded by GameConfig.Init has a
            // DitchID entry set to "local".
            Assert.Equal("local", results["ditch"]);
            // Lua integers come back to C# as long, which is why the expected values here and
            // below are 5L, 0L, 1L and 2L.
            Assert.Equal(5L, results["int"]);
            Assert.Equal(0L, results["downloads"]);
            Assert.Equal(true, results["crc"]);
            Assert.Equal("a/b", results["path"]);
            Assert.Equal("hello", results["zip"]);
            Assert.Equal(true, results["json"]);
            Assert.Equal(1L, results["status"]);
            Assert.Equal(2L, results["autoplay"]);
            // pcall catches the binding's error when a table is passed where a string is expected,
            // so ok is false and err names argument 1.
            Assert.Equal(false, results["ok"]);
            Assert.Contains("argument 1", (string)results["err"]);
            // The Lua call passes a string where C# passes its UTF-8 bytes, and both must give the
            // same CRC.
            Assert.Equal((long)GameTool.GetCRC32(System.Text.Encoding.UTF8.GetBytes("hello"), 5, 0xFFFFFFFF), results["crc32"]);
            // The Lua table assigned to effPathArr reads back as an array: # and Length both give
            // 2, and paths[0] is the first entry.
            Assert.Equal("2 2 a.prefab", results["paths"]);

            var map = new MapDesc();
            map._assetList.Add(new MapAssetInfo { _assetName = "a" });
            map._assetList.Add(new MapAssetInfo { _assetName = "b" });
            // Called with a fresh MapDesc whose element list is empty, so its Count is 0.
            Assert.Equal("2 2 b 0", readMap.call(map));

            var listener = probe.call(host.transform) as EventTriggerListener;
            Assert.NotNull(listener);
            // Get returns the listener that is now attached to the GameObject, so a second call
            // would find it rather than add another.
            Assert.Same(listener, host.GetComponent<EventTriggerListener>());
        }
        finally
        {
            UserRecord.GetInstance().CloseDB();
            lua.Dispose();
            LuaState.errorDelegate = null;
            LuaState.loaderDelegate = null;
            EngineLoop.Reset();
        }
    }
}
