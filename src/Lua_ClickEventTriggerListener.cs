/*
 * Binds ClickEventTriggerListener for Lua: the static Get, SetTouchEnable, OnPointerClick, and the
 * onClick and touchEnable fields as properties. Instance wrappers read the listener with checkSelf
 * and take their arguments from slot 2 onward. Setters and void calls push only true and return 1,
 * while getters and calls with a result push true and then the value and return 2. Any exception
 * becomes a Lua error through error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_ClickEventTriggerListener : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Get_s(IntPtr l) {
        try {
            UnityEngine.Transform a1;
            // Get_s has no self, so the Transform is read from slot 1; Get then returns the
            // object's existing listener or adds a new one.
            checkType(l,1,out a1);
            var ret=global::ClickEventTriggerListener.Get(a1);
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
    static public int SetTouchEnable(IntPtr l) {
        try {
            global::ClickEventTriggerListener self=(global::ClickEventTriggerListener)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetTouchEnable(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnPointerClick(IntPtr l) {
        try {
            global::ClickEventTriggerListener self=(global::ClickEventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            // Lets Lua fire the click path directly with a PointerEventData; the listener still
            // checks touchEnable and a non-null onClick before it calls the handler.
            self.OnPointerClick(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onClick(IntPtr l) {
        try {
            global::ClickEventTriggerListener self=(global::ClickEventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onClick);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onClick(IntPtr l) {
        try {
            global::ClickEventTriggerListener self=(global::ClickEventTriggerListener)checkSelf(l);
            global::ClickEventTriggerListener.ClickEventDelegate v;
            // checkDelegate reports how Lua is assigning: 0 replaces onClick, 1 adds to it and 2
            // removes from it. Any other code leaves the field unchanged but still reports
            // success.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onClick=v;
            else if(op==1) self.onClick+=v;
            else if(op==2) self.onClick-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_touchEnable(IntPtr l) {
        try {
            global::ClickEventTriggerListener self=(global::ClickEventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.touchEnable);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_touchEnable(IntPtr l) {
        try {
            global::ClickEventTriggerListener self=(global::ClickEventTriggerListener)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.touchEnable=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"ClickEventTriggerListener");
        addMember(l,Get_s);
        addMember(l,SetTouchEnable);
        addMember(l,OnPointerClick);
        // Each field is registered under its own name with its getter and setter pair.
        addMember(l,"onClick",get_onClick,set_onClick,true);
        addMember(l,"touchEnable",get_touchEnable,set_touchEnable,true);
        // No constructor is passed here; Get_s is the member in this wrapper that hands a listener
        // to Lua. MonoBehaviour is given as the base type.
        createTypeMetatable(l,null, typeof(global::ClickEventTriggerListener),typeof(UnityEngine.MonoBehaviour));
    }
}
