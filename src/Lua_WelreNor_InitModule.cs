/*
 * Exposes WelreNor.InitModule to Lua with a constructor, a static GetInstance and instance
 * members. The instance members all reach the object through checkSelf at stack index 1. The five
 * instance methods take no Lua arguments and push their single return value after the success
 * flag. Three read-only instance properties give Lua the values of InitMusicBundlName,
 * GInitLoadingView and GInitView. reg links the metatable to Singleton<InitModule> as the base
 * type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_InitModule : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // Only a stack holding exactly one value constructs; any other count returns the
            // failure message instead.
            if(argc==1){
                var o=new WelreNor.InitModule();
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
            // Static call that reads nothing from the stack and pushes the instance after the
            // flag.
            var ret=WelreNor.InitModule.GetInstance();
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
    static public int LoadDefaultRes(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            // No argument beyond self is read, so extra Lua arguments are ignored; the same holds
            // for the other four instance methods.
            var ret=self.LoadDefaultRes();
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
    static public int LoadInitRes(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            var ret=self.LoadInitRes();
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
    static public int LoadInitMusic(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            var ret=self.LoadInitMusic();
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
    static public int LoadDebugConsoleRes(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            var ret=self.LoadDebugConsoleRes();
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
    static public int ShowMsgBox(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            var ret=self.ShowMsgBox();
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
    static public int get_InitMusicBundlName(IntPtr l) {
        try {
            // These getters need self, unlike a static property, because each value is read from
            // the instance at index 1.
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.InitMusicBundlName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_GInitLoadingView(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.GInitLoadingView);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_GInitView(IntPtr l) {
        try {
            WelreNor.InitModule self=(WelreNor.InitModule)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.GInitView);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.InitModule");
        addMember(l,GetInstance_s);
        addMember(l,LoadDefaultRes);
        addMember(l,LoadInitRes);
        addMember(l,LoadInitMusic);
        addMember(l,LoadDebugConsoleRes);
        addMember(l,ShowMsgBox);
        // true registers these three as instance properties, and the null setter keeps them
        // read-only from Lua.
        addMember(l,"InitMusicBundlName",get_InitMusicBundlName,null,true);
        addMember(l,"GInitLoadingView",get_GInitLoadingView,null,true);
        addMember(l,"GInitView",get_GInitView,null,true);
        // constructor makes InitModule callable from Lua, and Singleton<InitModule> is named as
        // the base type so members it declares resolve through this type.
        createTypeMetatable(l,constructor, typeof(WelreNor.InitModule),typeof(WelreNor.Singleton<WelreNor.InitModule>));
    }
}
