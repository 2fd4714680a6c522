// Stand-in for the game's native network plugin (NetWorkDll): TCP client connections by id. NetWork_Connect connects
// on the calling thread, NetWork_ConnectAsyn on the thread pool; the thread inside NetWork_UpdateThread reads. What
// happens is queued, and NetWork_Update on the main thread calls the Lua functions registered by reference:
// connect(id, ok), disconnect(id), receive(id, bytes) with the bytes as they arrive. NetWork_Send writes a frame:
// cmd (int32), length (uint32), both little-endian, then the data. The Lua protocol calls read their arguments from
// the registered state's stack (1 is the NetManager): RegisterLuaProtocal(cmd) lets SendLuaProtocal(id, cmd, data)
// send frames of that cmd.
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SLua;

namespace GamePlugins
{
    public static class NetWorkDll
    {
        const int Connected = 0, Disconnected = 1, Received = 2;

        class Net
        {
            public IntPtr L;
            public int ErrFn, ConnectRef, DisconnectRef, RecvRef;
            public int NextId;
            public volatile bool Stopped;
            public readonly Dictionary<int, Socket> Conns = new Dictionary<int, Socket>();
            public readonly HashSet<int> Protocols = new HashSet<int>();
            public readonly ConcurrentQueue<(int, object[])> Events = new ConcurrentQueue<(int, object[])>();
        }

        static Net Get(IntPtr p) { return (Net)GCHandle.FromIntPtr(p).Target; }

        public static IntPtr NetWork_Create() { return GCHandle.ToIntPtr(GCHandle.Alloc(new Net())); }

        public static void NetWork_RegisterLuaState(IntPtr p, IntPtr L, int errfn)
        {
            Net n = Get(p);
            n.L = L;
            n.ErrFn = errfn;
        }

        public static void NetWork_RegisterLuaHandler(IntPtr p, int connectRef, int disconnectRef, int recvRef)
        {
            Net n = Get(p);
            n.ConnectRef = connectRef;
            n.DisconnectRef = disconnectRef;
            n.RecvRef = recvRef;
        }

        public static void NetWork_Start(IntPtr p) { Get(p).Stopped = false; }

        public static void NetWork_StopThread(IntPtr p) { Get(p).Stopped = true; }

        /// <summary>Closes every connection.</summary>
        public static void NetWork_Stop(IntPtr p)
        {
            Net n = Get(p);
            int[] ids;
            lock (n.Conns) ids = n.Conns.Keys.ToArray();
            foreach (int id in ids) Drop(n, id);
        }

        /// <summary>Reads the connections until NetWork_StopThread.</summary>
        public static void NetWork_UpdateThread(IntPtr p)
        {
            Net n = Get(p);
            byte[] buf = new byte[65536];
            while (!n.Stopped)
            {
                KeyValuePair<int, Socket>[] conns;
                lock (n.Conns) conns = n.Conns.ToArray();
                bool idle = true;
                foreach (var kv in conns)
                {
                    int got;
                    try
                    {
                        if (!kv.Value.Poll(0, SelectMode.SelectRead)) continue;
                        got = kv.Value.Receive(buf);
                    }
                    catch (Exception) { got = 0; }
                    idle = false;
                    if (got > 0) n.Events.Enqueue((Received, new object[] { kv.Key, buf.AsSpan(0, got).ToArray() }));
                    else Drop(n, kv.Key);
                }
                if (idle) Thread.Sleep(5);
            }
        }

        /// <summary>Calls the Lua functions for what happened since the last call.</summary>
        public static void NetWork_Update(IntPtr p)
        {
            Net n = Get(p);
            (int, object[]) e;
            while (n.Events.TryDequeue(out e))
            {
                int fnRef = e.Item1 == Connected ? n.ConnectRef : e.Item1 == Disconnected ? n.DisconnectRef : n.RecvRef;
                LuaCallback.Call(n.L, n.ErrFn, fnRef, e.Item2);
            }
        }

        /// <summary>Returns the connection id once connected, or -1.</summary>
        public static int NetWork_Connect(IntPtr p, string ip, ushort port)
        {
            Net n = Get(p);
            int id = Interlocked.Increment(ref n.NextId);
            return Open(n, id, ip, port, Timeout.Infinite, false) ? id : -1;
        }

        /// <summary>Returns the connection id at once; connect(id, ok) tells the outcome. The timeout is in milliseconds.</summary>
        public static int NetWork_ConnectAsyn(IntPtr p, string ip, ushort port, ulong timeout)
        {
            Net n = Get(p);
            int id = Interlocked.Increment(ref n.NextId);
            Task.Run(() => Open(n, id, ip, port, (int)Math.Min(timeout, int.MaxValue), true));
            return id;
        }

        public static void NetWork_Disconnect(IntPtr p, int id) { Drop(Get(p), id); }

        public static void NetWork_Send(IntPtr p, int id, int cmd, string data, uint len)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            Write(Get(p), id, cmd, bytes, (int)Math.Min(len, (uint)bytes.Length));
        }

        public static bool NetWork_RegisterLuaProtocal(IntPtr p)
        {
            Net n = Get(p);
            if (LuaDLL.lua_isinteger(n.L, 2) == 0) return false;
            lock (n.Protocols) n.Protocols.Add((int)LuaDLL.lua_tointeger(n.L, 2));
            return true;
        }

        public static bool NetWork_SendLuaProtocal(IntPtr p)
        {
            Net n = Get(p);
            int id = (int)LuaDLL.lua_tointeger(n.L, 2);
            int cmd = (int)LuaDLL.lua_tointeger(n.L, 3);
            byte[] data = LuaDLL.lua_tobytes(n.L, 4) ?? new byte[0];
            lock (n.Protocols) if (!n.Protocols.Contains(cmd)) return false;
            return Write(n, id, cmd, data, data.Length);
        }

        /// <summary>Received data reach Lua as strings, so no protocol object is held that could be given back.</summary>
        public static void NetWork_ReuseProtocal(IntPtr p) { }

        static bool Open(Net n, int id, string ip, ushort port, int timeout, bool async)
        {
            var s = new Socket(SocketType.Stream, ProtocolType.Tcp);
            bool ok = false;
            try
            {
                ok = s.ConnectAsync(ip, port).Wait(timeout);
                if (!ok) GameToolDll.Log("NetWork: connecting to " + ip + ":" + port + " timed out");
            }
            catch (Exception e) { GameToolDll.Log("NetWork: connecting to " + ip + ":" + port + " failed: " + e.GetBaseException().Message); }
            if (!ok) s.Close();
            // The connection is read only once its connect event is queued, so connect(id) comes before receive(id).
            lock (n.Conns)
            {
                if (ok || async) n.Events.Enqueue((Connected, new object[] { id, ok }));
                if (ok) n.Conns[id] = s;
            }
            return ok;
        }

        static bool Write(Net n, int id, int cmd, byte[] data, int len)
        {
            Socket s;
            lock (n.Conns) n.Conns.TryGetValue(id, out s);
            if (s == null) return false;
            byte[] frame = new byte[8 + len];
            BinaryPrimitives.WriteInt32LittleEndian(frame, cmd);
            BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), len);
            Array.Copy(data, 0, frame, 8, len);
            try
            {
                lock (s) s.Send(frame);
                return true;
            }
            catch (Exception e)
            {
                GameToolDll.Log("NetWork: sending on " + id + " failed: " + e.Message);
                Drop(n, id);
                return false;
            }
        }

        static void Drop(Net n, int id)
        {
            Socket s;
            bool had;
            lock (n.Conns) had = n.Conns.Remove(id, out s);
            if (!had) return;
            s.Close();
            n.Events.Enqueue((Disconnected, new object[] { id }));
        }
    }
}
