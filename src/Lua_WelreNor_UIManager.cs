/*
 * Exposes WelreNor.UIManager to Lua through SLua. Each static wrapper reads its receiver and
 * arguments from the Lua stack, calls the matching C# member, then pushes true followed by any
 * results and returns how many values it pushed. Out parameters come back to Lua as extra return
 * values after the main result. reg builds the Lua type table that ties these wrappers together
 * and names the constructor and the Singleton base.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_UIManager : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // A new UIManager is built only when the stack holds exactly one value. Any other
            // count, such as extra arguments, falls through to the "New object failed." error.
            if(argc==1){
                var o=new WelreNor.UIManager();
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            return error(l,"New object failed.");
        }
        catch(Exception e) {
            // Any exception thrown while creating or pushing is reported back to the Lua caller
            // through error instead of propagating out of the callback.
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetInstance_s(IntPtr l) {
        try {
            // This is a static call with no receiver, so nothing is read from the stack before it.
            var ret=WelreNor.UIManager.GetInstance();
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
            // Slot 1 holds the receiver, and explicit arguments begin at slot 2.
            WelreNor.UIManager self=(WelreNor.UIManager)checkSelf(l);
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
    static public int SetUICamBackgroundColor(IntPtr l) {
        try {
            WelreNor.UIManager self=(WelreNor.UIManager)checkSelf(l);
            UnityEngine.Color a1;
            checkValueType(l,2,out a1);
            self.SetUICamBackgroundColor(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateLayout(IntPtr l) {
        try {
            WelreNor.UIManager self=(WelreNor.UIManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            global::UIPrefabDesc a3;
            // The out descriptor is pushed as a third value, so Lua receives true, the layout
            // result and a3, in that order.
            var ret=self.CreateLayout(a1,a2,out a3);
            pushValue(l,true);
            pushValue(l,ret);
            pushValue(l,a3);
            return 3;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int AddToUIRoot(IntPtr l) {
        try {
            WelreNor.UIManager self=(WelreNor.UIManager)checkSelf(l);
            UnityEngine.Transform a1;
            checkType(l,2,out a1);
            self.AddToUIRoot(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetUIScaleFactor(IntPtr l) {
        try {
            WelreNor.UIManager self=(WelreNor.UIManager)checkSelf(l);
            System.Single a1;
            // The same pattern applies here: the value from the out parameter follows the return
            // value, so Lua gets three results.
            var ret=self.GetUIScaleFactor(out a1);
            pushValue(l,true);
            pushValue(l,ret);
            pushValue(l,a1);
            return 3;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        // The addMember calls below go into the table opened here, so they must come after it and
        // before createTypeMetatable.
        getTypeTable(l,"WelreNor.UIManager");
        addMember(l,GetInstance_s);
        addMember(l,Start);
        addMember(l,SetUICamBackgroundColor);
        addMember(l,CreateLayout);
        addMember(l,AddToUIRoot);
        addMember(l,GetUIScaleFactor);
        createTypeMetatable(l,constructor, typeof(WelreNor.UIManager),typeof(WelreNor.Singleton<WelreNor.UIManager>));
    }
}
