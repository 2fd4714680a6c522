/*
 * Exposes WelreNor.AppDelegate to Lua through SLua. Each static callback takes the instance from
 * stack slot 1 with checkSelf and forwards the call. It then answers with a true success flag,
 * followed by any return value. reg gathers these callbacks into the type table and builds the
 * metatable, naming Singleton<AppDelegate> as the parent type. An exception from any callback is
 * caught and passed to error(l,e), so it is reported to Lua and does not unwind into native code.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_AppDelegate : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try{
            WelreNor.AppDelegate o;
            o=new WelreNor.AppDelegate();
            pushValue(l,true);
            pushValue(l,o);
            // The returned count must equal the number of values pushed above.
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
            // checkSelf reads slot 1, the receiver of a colon-style call; a failed check is
            // reported through the catch below.
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            self.Start();
            pushValue(l,true);
            // Void methods push only the flag, so the count is 1.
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
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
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
    static public int Destroy(IntPtr l) {
        try {
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            self.Destroy();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnPause(IntPtr l) {
        try {
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            System.Boolean a1;
            // The bool argument sits in slot 2, after self, and checkType converts the Lua value
            // found there.
            checkType(l,2,out a1);
            self.OnPause(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnFocus(IntPtr l) {
        try {
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.OnFocus(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnQuit(IntPtr l) {
        try {
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            self.OnQuit();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsFirstEnterGame(IntPtr l) {
        try {
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            System.Boolean v;
            v=self.IsFirstEnterGame();
            pushValue(l,true);
            // The bool result follows the flag, which is why this method returns 2.
            pushValue(l,v);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartFontCache(IntPtr l) {
        try {
            WelreNor.AppDelegate self=(WelreNor.AppDelegate)checkSelf(l);
            self.StartFontCache();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        // getTypeTable opens the table under this name; the addMember calls must run after it and
        // before createTypeMetatable, which finishes the table.
        getTypeTable(l,"WelreNor.AppDelegate");
        addMember(l,Start);
        addMember(l,Update);
        addMember(l,Destroy);
        addMember(l,OnPause);
        addMember(l,OnFocus);
        addMember(l,OnQuit);
        addMember(l,IsFirstEnterGame);
        addMember(l,StartFontCache);
        // The constructor callback serves creation from Lua, and the final type argument links
        // this metatable to Singleton<AppDelegate> as its base.
        createTypeMetatable(l,constructor, typeof(WelreNor.AppDelegate),typeof(WelreNor.Singleton<WelreNor.AppDelegate>));
    }
}
