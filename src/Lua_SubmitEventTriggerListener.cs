/*
 * Exposes SubmitEventTriggerListener to Lua in three parts: a static lookup by Transform, a way to
 * fire OnSubmit, and the onSubmit delegate field as a property. The field setter lets Lua replace,
 * add to or remove from the handlers, depending on the operation code that checkDelegate reports.
 * No constructor is registered, so Lua cannot build an instance directly.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_SubmitEventTriggerListener : LuaObject {
    /// <summary>
    /// Static wrapper with no self, so the Transform is read from slot 1 rather than slot 2. Lua
    /// receives true followed by whatever Get returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Get_s(IntPtr l) {
        try {
            UnityEngine.Transform a1;
            checkType(l,1,out a1);
            var ret=global::SubmitEventTriggerListener.Get(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Passes the event data from slot 2 to OnSubmit and returns only the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnSubmit(IntPtr l) {
        try {
            global::SubmitEventTriggerListener self=(global::SubmitEventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.BaseEventData a1;
            checkType(l,2,out a1);
            self.OnSubmit(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onSubmit(IntPtr l) {
        try {
            global::SubmitEventTriggerListener self=(global::SubmitEventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onSubmit);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onSubmit(IntPtr l) {
        try {
            global::SubmitEventTriggerListener self=(global::SubmitEventTriggerListener)checkSelf(l);
            global::SubmitEventTriggerListener.SubmitEventDelegate v;
            // An op of 0 replaces the delegate, 1 combines v into it, and 2 removes v from it. Any
            // other value leaves onSubmit unchanged, yet the call still reports success.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onSubmit=v;
            else if(op==1) self.onSubmit+=v;
            else if(op==2) self.onSubmit-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"SubmitEventTriggerListener");
        addMember(l,Get_s);
        addMember(l,OnSubmit);
        // Registered with both a getter and a setter, so Lua can read onSubmit as well as assign
        // it.
        addMember(l,"onSubmit",get_onSubmit,set_onSubmit,true);
        createTypeMetatable(l,null, typeof(global::SubmitEventTriggerListener),typeof(UnityEngine.MonoBehaviour));
    }
}
