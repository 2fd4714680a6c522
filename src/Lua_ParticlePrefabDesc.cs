/*
 * Makes ParticlePrefabDesc usable from Lua through a constructor and three instance-method
 * wrappers. Each wrapper calls its method with no arguments and hands back true followed by the
 * method's result. reg also registers GetDependBundleList straight from the class itself, so that
 * method must already have the LuaCSFunction shape and work on the Lua stack on its own.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_ParticlePrefabDesc : LuaObject {
    /// <summary>
    /// Same rule as the other constructors: it succeeds only when the call carries no arguments
    /// beyond its own slot.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                var o=new global::ParticlePrefabDesc();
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
    /// <summary>
    /// Reads only self from slot 1, so any extra Lua arguments are ignored. The created object is
    /// pushed back after the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateObj(IntPtr l) {
        try {
            global::ParticlePrefabDesc self=(global::ParticlePrefabDesc)checkSelf(l);
            var ret=self.CreateObj();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns two values to Lua: true, then the result of IsLoop.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsLoop(IntPtr l) {
        try {
            global::ParticlePrefabDesc self=(global::ParticlePrefabDesc)checkSelf(l);
            var ret=self.IsLoop();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns two values to Lua: true, then the result of GetLifeTime.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetLifeTime(IntPtr l) {
        try {
            global::ParticlePrefabDesc self=(global::ParticlePrefabDesc)checkSelf(l);
            var ret=self.GetLifeTime();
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
        getTypeTable(l,"ParticlePrefabDesc");
        // Passed through without a wrapper, and the true flag registers it as an instance member.
        addMember(l,global::ParticlePrefabDesc.GetDependBundleList,true);
        addMember(l,CreateObj);
        addMember(l,IsLoop);
        addMember(l,GetLifeTime);
        createTypeMetatable(l,constructor, typeof(global::ParticlePrefabDesc),typeof(UnityEngine.ScriptableObject));
    }
}
