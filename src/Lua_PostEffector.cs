/*
 * Lets Lua install the pre-render and post-render callbacks of a PostEffector component. Each
 * wrapper converts the Lua value in slot 2 into the matching delegate type with
 * LuaDelegation.checkDelegate, hands it to the setter method, and returns only the success flag.
 * reg passes null as the constructor, so Lua cannot create the component itself; MonoBehaviour is
 * recorded as the parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_PostEffector : LuaObject {
    /// <summary>
    /// The operation code that checkDelegate returns is not read here, unlike the onSubmit setter,
    /// so the converted delegate goes straight to SetOnPreRenderDelegate.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetOnPreRenderDelegate(IntPtr l) {
        try {
            global::PostEffector self=(global::PostEffector)checkSelf(l);
            global::PostEffector.PostEffectorOnPreRenderDelegate a1;
            LuaDelegation.checkDelegate(l,2,out a1);
            self.SetOnPreRenderDelegate(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetOnPostRenderDelegate(IntPtr l) {
        try {
            global::PostEffector self=(global::PostEffector)checkSelf(l);
            global::PostEffector.PostEffectorOnPostRenderDelegate a1;
            LuaDelegation.checkDelegate(l,2,out a1);
            self.SetOnPostRenderDelegate(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"PostEffector");
        addMember(l,SetOnPreRenderDelegate);
        addMember(l,SetOnPostRenderDelegate);
        createTypeMetatable(l,null, typeof(global::PostEffector),typeof(UnityEngine.MonoBehaviour));
    }
}
