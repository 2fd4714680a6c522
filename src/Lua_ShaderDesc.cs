/*
 * Wraps ShaderDesc for Lua with a constructor and a single lookup method. GetShader takes a string
 * from slot 2 and returns true followed by whatever the lookup yields. reg links GetShader and the
 * constructor into the ShaderDesc type table, with ScriptableObject as parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_ShaderDesc : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                var o=new global::ShaderDesc();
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
    /// The string argument is read from slot 2, because slot 1 holds the ShaderDesc instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetShader(IntPtr l) {
        try {
            global::ShaderDesc self=(global::ShaderDesc)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.GetShader(a1);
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
        getTypeTable(l,"ShaderDesc");
        addMember(l,GetShader);
        createTypeMetatable(l,constructor, typeof(global::ShaderDesc),typeof(UnityEngine.ScriptableObject));
    }
}
