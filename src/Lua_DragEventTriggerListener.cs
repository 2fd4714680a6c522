/*
 * Binds the DragEventTriggerListener component to Lua through SLua. Each instance wrapper takes
 * the component from the call's first argument with checkSelf, reads further arguments from index
 * 2 on, forwards the call, and pushes true as SLua's success flag before any results; exceptions
 * are passed to error and become Lua errors. The three delegate properties let Lua replace a
 * handler, add one, or remove one, while touchEnable is a plain Boolean field. reg builds the type
 * table that ties these wrappers to their Lua names.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_DragEventTriggerListener : LuaObject {
    /// <summary>
    /// Static wrapper, so there is no self and the Transform comes from stack index 1; returns the
    /// flag plus Get's result as two values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Get_s(IntPtr l) {
        try {
            UnityEngine.Transform a1;
            checkType(l,1,out a1);
            var ret=global::DragEventTriggerListener.Get(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Calls the component's SetTouchEnable method with the Boolean at index 2; only the success
    /// flag is returned, so Lua sees no other result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetTouchEnable(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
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
    /// <summary>
    /// Lets Lua drive the drag-begin handler directly by passing a PointerEventData from index 2;
    /// returns just the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnBeginDrag(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnBeginDrag(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Same shape as OnBeginDrag, forwarding the event data to OnEndDrag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnEndDrag(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnEndDrag(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Forwards the PointerEventData at index 2 to the component's OnDrag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnDrag(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnDrag(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Pushes the current onDragBegin delegate after the flag, as two Lua values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDragBegin(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onDragBegin);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onDragBegin(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            global::DragEventTriggerListener.EventPosDelegate v;
            // checkDelegate tells how Lua assigned the value: 0 replaces the delegate, 1 combines
            // v into it and 2 removes v; any other code leaves the field as it was yet still
            // reports success.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDragBegin=v;
            else if(op==1) self.onDragBegin+=v;
            else if(op==2) self.onDragBegin-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Getter for onDragEnd, with the same two-value result as get_onDragBegin.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDragEnd(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onDragEnd);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onDragEnd(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            global::DragEventTriggerListener.EventPosDelegate v;
            // Same 0/1/2 dispatch as set_onDragBegin, applied to onDragEnd.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDragEnd=v;
            else if(op==1) self.onDragEnd+=v;
            else if(op==2) self.onDragEnd-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns the onDrag delegate as the second Lua value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDrag(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onDrag);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onDrag(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            global::DragEventTriggerListener.EventPosDelegate v;
            // onDrag uses the same replace, add and remove codes from checkDelegate.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDrag=v;
            else if(op==1) self.onDrag+=v;
            else if(op==2) self.onDrag-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads the touchEnable field; the Boolean follows the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_touchEnable(IntPtr l) {
        try {
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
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
            global::DragEventTriggerListener self=(global::DragEventTriggerListener)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // The value is written to the field directly, not through the SetTouchEnable method
            // bound above.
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
        // getTypeTable comes first because every addMember writes into the table it prepares;
        // createTypeMetatable at the end closes the type with no constructor and MonoBehaviour as
        // base.
        getTypeTable(l,"DragEventTriggerListener");
        addMember(l,Get_s);
        addMember(l,SetTouchEnable);
        addMember(l,OnBeginDrag);
        addMember(l,OnEndDrag);
        addMember(l,OnDrag);
        // Each property pairs a getter with a setter, and the final true registers it as an
        // instance member.
        addMember(l,"onDragBegin",get_onDragBegin,set_onDragBegin,true);
        addMember(l,"onDragEnd",get_onDragEnd,set_onDragEnd,true);
        addMember(l,"onDrag",get_onDrag,set_onDrag,true);
        addMember(l,"touchEnable",get_touchEnable,set_touchEnable,true);
        createTypeMetatable(l,null, typeof(global::DragEventTriggerListener),typeof(UnityEngine.MonoBehaviour));
    }
}
