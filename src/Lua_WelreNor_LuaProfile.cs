/*
 * Binds a profiling singleton to Lua under SLua conventions. Lua gets the shared object through
 * GetInstance, or a new one through the constructor, and then calls Start, Stop, Save, AddUserData
 * and GetProfileTime on it. Each instance wrapper takes the object from the first stack slot and
 * forwards the call. Every wrapper pushes true ahead of any results, and a thrown exception
 * becomes a Lua error through error, so no managed exception leaves the native callback.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_LuaProfile : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // An object is built only when exactly one value is on the stack. Any other count,
            // such as one passed argument on top of it, falls through to the failure message
            // below.
            if(argc==1){
                var o=new WelreNor.LuaProfile();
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
            var ret=WelreNor.LuaProfile.GetInstance();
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
            // Instance wrappers read self from slot 1, which is why their arguments start at slot
            // 2. If the object there is not a LuaProfile, the cast throws and the catch turns that
            // into a Lua error.
            WelreNor.LuaProfile self=(WelreNor.LuaProfile)checkSelf(l);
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
    static public int Stop(IntPtr l) {
        try {
            WelreNor.LuaProfile self=(WelreNor.LuaProfile)checkSelf(l);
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
    static public int Save(IntPtr l) {
        try {
            WelreNor.LuaProfile self=(WelreNor.LuaProfile)checkSelf(l);
            self.Save();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int AddUserData(IntPtr l) {
        try {
            WelreNor.LuaProfile self=(WelreNor.LuaProfile)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            // Slot 2 feeds the first string parameter and slot 3 the second, so swapping them in
            // Lua swaps them in the call.
            self.AddUserData(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetProfileTime(IntPtr l) {
        try {
            WelreNor.LuaProfile self=(WelreNor.LuaProfile)checkSelf(l);
            var ret=self.GetProfileTime();
            pushValue(l,true);
            // The returned count of 2 includes the leading flag, so Lua receives the profile time
            // as its second value.
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.LuaProfile");
        addMember(l,GetInstance_s);
        addMember(l,Start);
        addMember(l,Stop);
        addMember(l,Save);
        addMember(l,AddUserData);
        addMember(l,GetProfileTime);
        // The Singleton type is passed as the base, which links this metatable to that type's
        // binding so inherited members resolve through it.
        createTypeMetatable(l,constructor, typeof(WelreNor.LuaProfile),typeof(WelreNor.Singleton<WelreNor.LuaProfile>));
    }
}
