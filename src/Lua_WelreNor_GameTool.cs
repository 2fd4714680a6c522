/*
 * Exposes the static helpers of WelreNor.GameTool to Lua. Because there is no self, each wrapper
 * reads its arguments starting at stack index 1. Each call pushes a true flag before its result,
 * and exceptions become Lua errors through error(l,e). reg builds the type table with no
 * constructor, so Lua reaches only the static members registered here.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_GameTool : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetCRC32_s(IntPtr l) {
        try {
            System.Byte[] a1;
            // checkArray converts the Lua value at index 1 into a byte array; the Int32 at index 2
            // and UInt64 at index 3 are passed to GetCRC32 as read.
            checkArray(l,1,out a1);
            System.Int32 a2;
            checkType(l,2,out a2);
            System.UInt64 a3;
            checkType(l,3,out a3);
            var ret=WelreNor.GameTool.GetCRC32(a1,a2,a3);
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
    static public int GetMD5_s(IntPtr l) {
        try {
            System.String a1;
            // A single string at index 1 is the only input GetMD5 receives.
            checkType(l,1,out a1);
            var ret=WelreNor.GameTool.GetMD5(a1);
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
    static public int GetTimeStamp_s(IntPtr l) {
        try {
            // GetTimeStamp, GetDeviceID, GetDecryptKey and GetProcessCpuRate take no arguments, so
            // their wrappers read nothing from the stack.
            var ret=WelreNor.GameTool.GetTimeStamp();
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
    static public int GetDeviceID_s(IntPtr l) {
        try {
            var ret=WelreNor.GameTool.GetDeviceID();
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
    static public int CalculateGetUrl_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            System.Collections.Generic.Dictionary<System.String,System.String> a2;
            // The second argument must convert to a string-to-string Dictionary before
            // CalculateGetUrl receives it together with the string from index 1.
            checkType(l,2,out a2);
            var ret=WelreNor.GameTool.CalculateGetUrl(a1,a2);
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
    static public int GetDecryptKey_s(IntPtr l) {
        try {
            var ret=WelreNor.GameTool.GetDecryptKey();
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
    static public int DecryptData_s(IntPtr l) {
        try {
            System.Byte[] a1;
            checkArray(l,1,out a1);
            System.UInt32 a2;
            checkType(l,2,out a2);
            System.UInt32 a3;
            checkType(l,3,out a3);
            // DecryptData has no return value, so the wrapper pushes only the flag and returns 1;
            // the two UInt32 values come from indexes 2 and 3.
            WelreNor.GameTool.DecryptData(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetProcessCpuRate_s(IntPtr l) {
        try {
            var ret=WelreNor.GameTool.GetProcessCpuRate();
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
    static public int get_HttpSecretkey(IntPtr l) {
        try {
            pushValue(l,true);
            // HttpSecretkey is read statically, with no self on the stack.
            pushValue(l,WelreNor.GameTool.HttpSecretkey);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.GameTool");
        addMember(l,GetCRC32_s);
        addMember(l,GetMD5_s);
        addMember(l,GetTimeStamp_s);
        addMember(l,GetDeviceID_s);
        addMember(l,CalculateGetUrl_s);
        addMember(l,GetDecryptKey_s);
        addMember(l,DecryptData_s);
        addMember(l,GetProcessCpuRate_s);
        // false marks HttpSecretkey as static, and the null setter keeps it read-only from Lua.
        addMember(l,"HttpSecretkey",get_HttpSecretkey,null,false);
        // Passing null as constructor leaves Lua no way to create GameTool instances, which fits
        // the all-static member list.
        createTypeMetatable(l,null, typeof(WelreNor.GameTool));
    }
}
