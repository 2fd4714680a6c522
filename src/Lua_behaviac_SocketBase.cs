    /*
     * Exposes the static socket helpers of behaviac.SocketBase to Lua. None of the wrappers calls
     * checkSelf, so arguments start at stack index 1, and each pushes true followed by the call's
     * result when there is one. Where the C# call takes a ref parameter, as in Close, Write and
     * Read, the value after the call is pushed as one more result, since Lua has no by-reference
     * arguments. reg gathers all eleven wrappers in the behaviac.SocketBase table with neither a
     * constructor nor a parent type.
     */
    using System;
    using System.Net.Sockets;
    using SLua;
    [UnityEngine.Scripting.Preserve]
    public class Lua_behaviac_SocketBase : LuaObject
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int InitSockets_s(IntPtr l)
        {
            try
            {
                // InitSockets takes no arguments; whatever it returns is pushed after the flag,
                // giving Lua two results.
                var ret = global::behaviac.SocketBase.InitSockets();
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int ShutdownSockets_s(IntPtr l)
        {
            try
            {
                // ShutdownSockets returns nothing, so only the flag is pushed.
                global::behaviac.SocketBase.ShutdownSockets();
                LuaObject.pushValue(l, true); 
                return 1;
            }
            catch(Exception e)
            {
                // Exceptions from the socket call are reported to Lua through LuaObject.error
                // instead of crossing back into native code.
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Create_s(IntPtr l)
        {
            try
            {
                System.Boolean a1;
                // The bool comes from index 1 because no receiver precedes it; Create's result
                // becomes the second value Lua receives.
                LuaObject.checkType(l, 1, out a1);
                var ret = global::behaviac.SocketBase.Create(a1);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Close_s(IntPtr l)
        {
            try
            {
                System.Net.Sockets.Socket a1;
                LuaObject.checkType<System.Net.Sockets.Socket>(l, 1, out a1);
                // a1 is passed by ref, so Close may replace the caller's reference; pushing a1
                // afterwards hands Lua that final value, and a Lua caller has to assign the second
                // result to see the change.
                global::behaviac.SocketBase.Close(ref a1);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, a1); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Listen_s(IntPtr l)
        {
            try
            {
                System.Net.Sockets.Socket a1;
                LuaObject.checkType<System.Net.Sockets.Socket>(l, 1, out a1);
                System.UInt16 a2;
                // Index 2 is read as a UInt16 and index 3 as an Int32, matching Listen's second
                // and third parameters.
                LuaObject.checkType(l, 2, out a2);
                System.Int32 a3;
                LuaObject.checkType(l, 3, out a3);
                var ret = global::behaviac.SocketBase.Listen(a1, a2, a3);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int TestConnection_s(IntPtr l)
        {
            try
            {
                System.Net.Sockets.Socket a1;
                LuaObject.checkType<System.Net.Sockets.Socket>(l, 1, out a1);
                // TestConnection takes only the socket at index 1; its result follows the flag.
                var ret = global::behaviac.SocketBase.TestConnection(a1);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Accept_s(IntPtr l)
        {
            try
            {
                System.Net.Sockets.Socket a1;
                LuaObject.checkType<System.Net.Sockets.Socket>(l, 1, out a1);
                System.Int32 a2;
                // Accept reads the socket from index 1 and an Int32 from index 2.
                LuaObject.checkType(l, 2, out a2);
                var ret = global::behaviac.SocketBase.Accept(a1, a2);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Write_s(IntPtr l)
        {
            try
            {
                System.Net.Sockets.Socket a1;
                LuaObject.checkType<System.Net.Sockets.Socket>(l, 1, out a1);
                System.Byte[] a2;
                // The byte array is read from index 2 with checkArray rather than checkType.
                LuaObject.checkArray(l, 2, out a2);
                System.Int32 a3;
                LuaObject.checkType(l, 3, out a3);
                // a3 goes in by ref and comes back as a third result: for a Lua call Write(sock,
                // bytes, n), Lua receives true, Write's result, and n as Write left it.
                var ret = global::behaviac.SocketBase.Write(a1, a2, ref a3);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                LuaObject.pushValue(l, a3); 
                return 3;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Read_s(IntPtr l)
        {
            try
            {
                System.Net.Sockets.Socket a1;
                LuaObject.checkType<System.Net.Sockets.Socket>(l, 1, out a1);
                System.Byte[] a2;
                LuaObject.checkArray(l, 2, out a2);
                System.Int32 a3;
                LuaObject.checkType(l, 3, out a3);
                // Here the socket is the ref argument and a3 is passed by value, so the third
                // result pushed is a1 after Read, not a3.
                var ret = global::behaviac.SocketBase.Read(ref a1, a2, a3);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                LuaObject.pushValue(l, a1); 
                return 3;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int GetPacketsSent_s(IntPtr l)
        {
            try
            {
                // The packet counters take no arguments; each result is pushed after the flag.
                var ret = global::behaviac.SocketBase.GetPacketsSent();
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int GetPacketsReceived_s(IntPtr l)
        {
            try
            {
                var ret = global::behaviac.SocketBase.GetPacketsReceived();
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [UnityEngine.Scripting.Preserve]
        static public void reg(IntPtr l)
        {
            LuaObject.getTypeTable(l, "behaviac.SocketBase");
            LuaObject.addMember(l, InitSockets_s);
            LuaObject.addMember(l, ShutdownSockets_s);
            LuaObject.addMember(l, Create_s);
            LuaObject.addMember(l, Close_s);
            LuaObject.addMember(l, Listen_s);
            LuaObject.addMember(l, TestConnection_s);
            LuaObject.addMember(l, Accept_s);
            LuaObject.addMember(l, Write_s);
            LuaObject.addMember(l, Read_s);
            LuaObject.addMember(l, GetPacketsSent_s);
            LuaObject.addMember(l, GetPacketsReceived_s);
            // Only the type is passed, so no constructor and no parent type are registered for
            // behaviac.SocketBase.
            LuaObject.createTypeMetatable(l, null, typeof(global::behaviac.SocketBase));
        }
    }
