/*
 * Exposes AudioDesc to Lua with a no-argument constructor plus GetMusic and GetSound, each taking
 * one string and returning that method's result. Every wrapper pushes true and then its result,
 * returns how many values it pushed, and turns any exception into a Lua error through error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_AudioDesc : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // An object is built only when the stack holds exactly one value; any other count
            // falls through to the failure message below.
            if(argc==1){
                var o=new global::AudioDesc();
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
    static public int GetMusic(IntPtr l) {
        try {
            global::AudioDesc self=(global::AudioDesc)checkSelf(l);
            System.String a1;
            // The string comes from slot 2 because checkSelf has already taken the instance from
            // slot 1.
            checkType(l,2,out a1);
            var ret=self.GetMusic(a1);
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
    static public int GetSound(IntPtr l) {
        try {
            global::AudioDesc self=(global::AudioDesc)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.GetSound(a1);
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
        getTypeTable(l,"AudioDesc");
        addMember(l,GetMusic);
        addMember(l,GetSound);
        createTypeMetatable(l,constructor, typeof(global::AudioDesc),typeof(UnityEngine.ScriptableObject));
    }
}
