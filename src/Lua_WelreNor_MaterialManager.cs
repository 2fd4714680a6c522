/*
 * Exposes the material manager singleton to Lua. Start takes two description objects, and
 * CreateMaterial turns a string into a material plus two integer outputs. FreeMaterial, ApplyRule
 * and ClearRule take UnityEngine.Material objects that Lua passes back in. Each instance wrapper
 * takes self from slot 1 and its arguments from slot 2 onward, puts true before any results, and
 * hands exceptions to error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_MaterialManager : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // A material manager is constructed only with exactly one stack value; any other count
            // reaches the failure message.
            if(argc==1){
                var o=new WelreNor.MaterialManager();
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
            var ret=WelreNor.MaterialManager.GetInstance();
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
            WelreNor.MaterialManager self=(WelreNor.MaterialManager)checkSelf(l);
            // The global:: prefix makes the description types resolve from the global namespace
            // rather than from anything with the same name nearer in scope.
            global::MaterialDesc a1;
            checkType(l,2,out a1);
            global::ShaderRuleDesc a2;
            checkType(l,3,out a2);
            self.Start(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateMaterial(IntPtr l) {
        try {
            WelreNor.MaterialManager self=(WelreNor.MaterialManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            System.Int32 a3;
            // The two out integers are not read from Lua; the call fills them. Four values come
            // back: the flag, the material, then the two integers in parameter order.
            var ret=self.CreateMaterial(a1,out a2,out a3);
            pushValue(l,true);
            pushValue(l,ret);
            pushValue(l,a2);
            pushValue(l,a3);
            return 4;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int FreeMaterial(IntPtr l) {
        try {
            WelreNor.MaterialManager self=(WelreNor.MaterialManager)checkSelf(l);
            UnityEngine.Material a1;
            // A value in slot 2 that does not convert to a Material makes checkType fail, and the
            // catch reports it as a Lua error.
            checkType(l,2,out a1);
            self.FreeMaterial(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ApplyRule(IntPtr l) {
        try {
            WelreNor.MaterialManager self=(WelreNor.MaterialManager)checkSelf(l);
            UnityEngine.Material a1;
            checkType(l,2,out a1);
            UnityEngine.Material a2;
            checkType(l,3,out a2);
            // Slot 2 becomes the first Material parameter and slot 3 the second, so the order Lua
            // passes them in decides which material the call treats as which.
            self.ApplyRule(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ClearRule(IntPtr l) {
        try {
            WelreNor.MaterialManager self=(WelreNor.MaterialManager)checkSelf(l);
            UnityEngine.Material a1;
            checkType(l,2,out a1);
            self.ClearRule(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.MaterialManager");
        addMember(l,GetInstance_s);
        addMember(l,Start);
        addMember(l,CreateMaterial);
        addMember(l,FreeMaterial);
        addMember(l,ApplyRule);
        addMember(l,ClearRule);
        // Naming the Singleton type as base lets members inherited from it resolve through that
        // type's own binding.
        createTypeMetatable(l,constructor, typeof(WelreNor.MaterialManager),typeof(WelreNor.Singleton<WelreNor.MaterialManager>));
    }
}
