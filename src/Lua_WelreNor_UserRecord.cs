/*
 * Wraps WelreNor.UserRecord for Lua via SLua, letting scripts get the shared instance, call InitDB
 * and CloseDB, and read or write string, int and bool entries by key. Each instance wrapper takes
 * the receiver from stack slot 1 and its arguments from slot 2 onward, calls the C# method, and
 * pushes true plus any result, returning the pushed count. Exceptions are handed back to Lua
 * through error. reg registers the wrappers and names Singleton<UserRecord> as the base.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_UserRecord : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // Exactly one stack value is required. With more or fewer, the call ends in "New
            // object failed.".
            if(argc==1){
                var o=new WelreNor.UserRecord();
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
            // GetInstance_s needs no receiver, so the stack is not read before the call.
            var ret=WelreNor.UserRecord.GetInstance();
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
    static public int InitDB(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            // InitDB and CloseDB take no arguments and push only the success flag.
            self.InitDB();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CloseDB(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            self.CloseDB();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetString(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            // Setters forward key a1 and value a2 and return a single true to Lua.
            self.SetString(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetString(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            // Getters read two arguments, a key and a second value of the getter's own type, and
            // pass both through unchanged. They push the method's result after true, so Lua gets
            // two values.
            var ret=self.GetString(a1,a2);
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
    static public int SetInt(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.SetInt(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetInt(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            var ret=self.GetInt(a1,a2);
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
    static public int SetBool(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Boolean a2;
            checkType(l,3,out a2);
            self.SetBool(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetBool(IntPtr l) {
        try {
            WelreNor.UserRecord self=(WelreNor.UserRecord)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Boolean a2;
            checkType(l,3,out a2);
            var ret=self.GetBool(a1,a2);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        // Nine wrappers are added here. A wrapper left out of this list is not reachable through
        // this type table, even though its method exists.
        getTypeTable(l,"WelreNor.UserRecord");
        addMember(l,GetInstance_s);
        addMember(l,InitDB);
        addMember(l,CloseDB);
        addMember(l,SetString);
        addMember(l,GetString);
        addMember(l,SetInt);
        addMember(l,GetInt);
        addMember(l,SetBool);
        addMember(l,GetBool);
        createTypeMetatable(l,constructor, typeof(WelreNor.UserRecord),typeof(WelreNor.Singleton<WelreNor.UserRecord>));
    }
}
