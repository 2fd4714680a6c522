using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GamePlugins;
using SLua;
using Xunit;

public class PluginTests
{
    // Lua functions that append "tag arg1 arg2 ..." to the global list `log`.
    static LuaFunction[] Recorders(LuaSvr svr, params string[] tags)
    {
        var make = (LuaFunction)svr.luaState.doString(
            "log = {} return function(tag) return function(...) local t = {tag} " +
            "for i = 1, select('#', ...) do t[#t + 1] = tostring((select(i, ...))) end log[#log + 1] = table.concat(t, ' ') end end");
        return Array.ConvertAll(tags, t => (LuaFunction)make.call(t));
    }

    static string Log(LuaSvr svr) { return (string)svr.luaState.doString("return table.concat(log, ',')"); }

    [Fact]
    public void NetWorkConnectsSendsAndCallsLuaOnUpdate()
    {
        var svr = new LuaSvr();
        var fns = Recorders(svr, "connect", "disconnect", "recv");
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        IntPtr net = NetWorkDll.NetWork_Create();
        NetWorkDll.NetWork_RegisterLuaState(net, svr.luaState.L, LuaObject.ErrorHandler);
        NetWorkDll.NetWork_RegisterLuaHandler(net, fns[0].Ref, fns[1].Ref, fns[2].Ref);
        NetWorkDll.NetWork_Start(net);
        var thread = new Thread(() => NetWorkDll.NetWork_UpdateThread(net));
        thread.Start();
        int id = NetWorkDll.NetWork_ConnectAsyn(net, "127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port, 5000);
        var peer = listener.AcceptTcpClient();
        peer.GetStream().Write("hi"u8);
        Action<string> pump = until => { for (int i = 0; i < 500 && !Log(svr).Contains(until); i++) { NetWorkDll.NetWork_Update(net); Thread.Sleep(10); } };
        pump("recv");
        NetWorkDll.NetWork_Send(net, id, 7, "\0\0\0\0", 4);
        var frame = new byte[12];
        peer.GetStream().ReadExactly(frame);
        Assert.Equal(new byte[] { 7, 0, 0, 0, 4, 0, 0, 0, 0, 0, 0, 0 }, frame);
        peer.Close();
        pump("disconnect");
        NetWorkDll.NetWork_StopThread(net);
        Assert.True(thread.Join(5000));
        NetWorkDll.NetWork_Stop(net);
        listener.Stop();
        Assert.Equal("connect 1 true,recv 1 hi,disconnect 1", Log(svr));
        svr.luaState.Dispose();
    }

    [Fact]
    public void AoiCallsEnterAndLeaveAndListsZoneObjects()
    {
        var svr = new LuaSvr();
        var fns = Recorders(svr, "enter", "leave", "zone");
        IntPtr aoi = AoiDll.AoiManager_Create();
        AoiDll.AoiManager_RegisterLuaState(aoi, svr.luaState.L, LuaObject.ErrorHandler);
        AoiDll.AoiManager_RegisterLuaHandler(aoi, fns[0].Ref, fns[1].Ref);
        AoiDll.AoiManager_InitAoiInfo(aoi, 100, 100, 10, 10);
        int w = AoiDll.AoiManager_AddWatcher(aoi, 1, 50, 50, 5, 0);
        AoiDll.AoiManager_AddObj(aoi, 1, 50, 50, 0);
        AoiDll.AoiManager_AddObj(aoi, 2, 53, 50, 0);
        AoiDll.AoiManager_AddObj(aoi, 3, 90, 90, 1);
        AoiDll.AoiManager_Update(aoi);
        AoiDll.AoiManager_UpdateObj(aoi, 2, 70, 50);
        AoiDll.AoiManager_UpdateObj(aoi, 3, 56, 50);
        AoiDll.AoiManager_Update(aoi);
        AoiDll.AoiManager_DelObj(aoi, 3);
        AoiDll.AoiManager_Update(aoi);
        AoiDll.AoiManager_GetAoiZoneObjs(aoi, 55, fns[2].Ref);
        Assert.Equal($"enter 2 {w},enter 3 {w},leave 2 {w},leave 3 {w},zone 1", Log(svr));
        svr.luaState.Dispose();
    }
}
