/*
 * Binds the network singleton for Lua. Start, Update and Stop take no arguments. Connect and
 * ConnectAsyn read a string and an unsigned 16-bit number, with ConnectAsyn adding an unsigned
 * 64-bit value, and both return the call's result. RegisterLuaHandler hands three Lua functions to
 * the manager, and the heartbeat setters pass plain values through. RegisterLuaProtocal,
 * SendLuaProtocal and ReuseProtocal are not wrapped in this class; they are registered straight
 * from NetManager, so they already have the raw callback shape and manage the Lua stack
 * themselves.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_NetManager : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // A network manager is constructed only with exactly one stack value; passing any
            // argument leads to the failure message.
            if(argc==1){
                var o=new WelreNor.NetManager();
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            return error(l,"New object failed.");
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetInstance_s(IntPtr l) {
        try {
            var ret=WelreNor.NetManager.GetInstance();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Start(IntPtr l) {
        try {
            // Start, Update and Stop read nothing beyond self and return only the success flag.
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            self.Start();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Update(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            self.Update();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Stop(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            self.Stop();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Connect(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.UInt16 a2;
            // The second argument is read as UInt16 and passed with the string to Connect.
            // ConnectAsyn below follows the same pattern and adds a UInt64 from slot 4.
            checkType(l,3,out a2);
            var ret=self.Connect(a1,a2);
            pushValue(l,true);
            // The connect result is the second return value, after the success flag.
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ConnectAsyn(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.UInt16 a2;
            checkType(l,3,out a2);
            System.UInt64 a3;
            checkType(l,4,out a3);
            var ret=self.ConnectAsyn(a1,a2,a3);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Disconnect(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            System.Int32 a1;
            // Disconnect reads a single Int32 from slot 2 and returns nothing but the flag.
            checkType(l,2,out a1);
            self.Disconnect(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int RegisterLuaHandler(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            SLua.LuaFunction a1;
            // Three LuaFunction values are read from slots 2, 3 and 4, in that order, and passed
            // on unchanged. A slot that does not convert makes checkType fail, and the catch
            // handles it.
            checkType(l,2,out a1);
            SLua.LuaFunction a2;
            checkType(l,3,out a2);
            SLua.LuaFunction a3;
            checkType(l,4,out a3);
            self.RegisterLuaHandler(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetBackGroundHeartBeatEnable(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            System.Boolean a1;
            // A boolean and two integers from slots 2 to 4 go to the call in order.
            // SetBackGroundHeartBeatInfo below takes the two integers alone.
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            System.Int32 a3;
            checkType(l,4,out a3);
            self.SetBackGroundHeartBeatEnable(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetBackGroundHeartBeatInfo(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.SetBackGroundHeartBeatInfo(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_NetPtr(IntPtr l) {
        try {
            WelreNor.NetManager self=(WelreNor.NetManager)checkSelf(l);
            pushValue(l,true);
            // NetPtr is read from the instance each time Lua reads the property; this binding
            // caches nothing.
            pushValue(l,self.NetPtr);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.NetManager");
        // These three are NetManager's own members, already matching the callback signature, so no
        // wrapper stands between them and Lua. They receive the Lua state directly and must read
        // arguments and push results themselves. The true argument registers them as instance
        // members.
        addMember(l,WelreNor.NetManager.RegisterLuaProtocal,true);
        addMember(l,WelreNor.NetManager.SendLuaProtocal,true);
        addMember(l,WelreNor.NetManager.ReuseProtocal,true);
        addMember(l,GetInstance_s);
        addMember(l,Start);
        addMember(l,Update);
        addMember(l,Stop);
        addMember(l,Connect);
        addMember(l,ConnectAsyn);
        addMember(l,Disconnect);
        addMember(l,RegisterLuaHandler);
        addMember(l,SetBackGroundHeartBeatEnable);
        addMember(l,SetBackGroundHeartBeatInfo);
        // The null setter leaves NetPtr read-only from Lua. The true argument registers it as an
        // instance property, which matches the getter's use of checkSelf.
        addMember(l,"NetPtr",get_NetPtr,null,true);
        // Passing the Singleton type as base links this binding to that type's own members.
        createTypeMetatable(l,constructor, typeof(WelreNor.NetManager),typeof(WelreNor.Singleton<WelreNor.NetManager>));
    }
}
