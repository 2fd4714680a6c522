/*
 * Connects the EventTriggerListener component to Lua through SLua. Every instance wrapper takes
 * the component from argument 1 with checkSelf, reads later arguments from index 2, forwards the
 * call, and pushes true as the success flag before any results, while exceptions go to error and
 * surface as Lua errors. Lua can drive pointer click, down, up, move and drag handling directly,
 * fire InvokeClick, and replace, extend or trim eight callback delegates of two delegate types.
 * touchEnable is reachable both as a field and through SetTouchEnable. reg ties all of these to
 * their Lua names.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_EventTriggerListener : LuaObject {
    /// <summary>
    /// Static lookup on the component type: the Transform is taken from stack index 1 because there
    /// is no self, and Get's result is returned after the success flag, two values in all.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Get_s(IntPtr l) {
        try {
            UnityEngine.Transform a1;
            checkType(l,1,out a1);
            var ret=global::EventTriggerListener.Get(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Passes the Boolean at index 2 to the component's SetTouchEnable method and returns only the
    /// success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetTouchEnable(IntPtr l) {
        try {
            // checkSelf reads the component from stack index 1, so Lua must call this with colon
            // syntax or pass the object first.
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
    /// Lets Lua pass a PointerEventData from index 2 straight to the component's OnPointerClick;
    /// one value, the flag, comes back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnPointerClick(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnPointerClick(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Takes no argument beyond self, so Lua can trigger InvokeClick without building event data.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int InvokeClick(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            self.InvokeClick();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Forwards the PointerEventData at index 2 to OnPointerDown; nothing beyond the success flag
    /// is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnPointerDown(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnPointerDown(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Forwards the event data to OnPointerUp with the same one-value result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnPointerUp(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l,2,out a1);
            self.OnPointerUp(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Unlike the pointer wrappers, this reads an AxisEventData at index 2 before calling OnMove.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnMove(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            UnityEngine.EventSystems.AxisEventData a1;
            checkType(l,2,out a1);
            self.OnMove(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Forwards the PointerEventData at index 2 to OnBeginDrag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnBeginDrag(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
    /// Passes the event data on to OnEndDrag; the return count of 1 is the flag alone.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnEndDrag(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
    /// Hands the event data to OnDrag, returning only the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnDrag(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
    /// Returns the onClick delegate as the value after the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onClick(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            // v receives the delegate built from the Lua value at index 2.
            global::EventTriggerListener.EventVoidDelegate v;
            // checkDelegate also reports how Lua assigned: 0 overwrites onClick, 1 combines v into
            // its invocation list, 2 removes v from it, and any other code leaves it as is while
            // still returning success.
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
    /// <summary>
    /// Getter for onDoubleClick, which shares the EventVoidDelegate type with onClick.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDoubleClick(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onDoubleClick);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onDoubleClick(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventVoidDelegate v;
            // The same 0, 1 and 2 codes select replace, add or remove for onDoubleClick.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDoubleClick=v;
            else if(op==1) self.onDoubleClick+=v;
            else if(op==2) self.onDoubleClick-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns onTouchDown, an EventPosDelegate rather than the void type used by the click
    /// delegates.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onTouchDown(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onTouchDown);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onTouchDown(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventPosDelegate v;
            // The delegate read from index 2 is applied to onTouchDown by the replace, add or
            // remove code.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onTouchDown=v;
            else if(op==1) self.onTouchDown+=v;
            else if(op==2) self.onTouchDown-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Pushes onTouchUp after the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onTouchUp(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onTouchUp);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onTouchUp(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventPosDelegate v;
            // onTouchUp follows the same three-way update; with op 2 and a v that is not in the
            // list, C# delegate removal leaves the list unchanged.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onTouchUp=v;
            else if(op==1) self.onTouchUp+=v;
            else if(op==2) self.onTouchUp-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns onMove; it is an EventPosDelegate even though the OnMove wrapper takes
    /// AxisEventData.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onMove(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.onMove);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_onMove(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventPosDelegate v;
            // Replace, add or remove is applied to onMove according to the op code.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onMove=v;
            else if(op==1) self.onMove+=v;
            else if(op==2) self.onMove-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Pushes onDragBegin as the second of two results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDragBegin(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventPosDelegate v;
            // If op is 1 and onDragBegin is null, the C# += simply makes v the whole list.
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
    /// Returns onDragEnd after the success flag, two values in total.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDragEnd(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventPosDelegate v;
            // onDragEnd is updated with the same op dispatch as the other callbacks.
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
    /// Pushes the onDrag delegate for Lua to read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onDrag(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            global::EventTriggerListener.EventPosDelegate v;
            // Removing the last handler with op 2 leaves onDrag null, as C# delegate subtraction
            // does.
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
    /// Reads the touchEnable field and returns it after the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_touchEnable(IntPtr l) {
        try {
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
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
            global::EventTriggerListener self=(global::EventTriggerListener)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // Writes the field directly; SetTouchEnable is the separate method route bound above.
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
        // Must come before the addMember calls, since they fill the table getTypeTable prepares.
        getTypeTable(l,"EventTriggerListener");
        // The ten method wrappers are added by function alone, without an explicit name; the _s
        // suffix on Get_s is SLua's mark for a static method.
        addMember(l,Get_s);
        addMember(l,SetTouchEnable);
        addMember(l,OnPointerClick);
        addMember(l,InvokeClick);
        addMember(l,OnPointerDown);
        addMember(l,OnPointerUp);
        addMember(l,OnMove);
        addMember(l,OnBeginDrag);
        addMember(l,OnEndDrag);
        addMember(l,OnDrag);
        // Each callback property pairs its getter and setter, and the trailing true marks it as an
        // instance member.
        addMember(l,"onClick",get_onClick,set_onClick,true);
        addMember(l,"onDoubleClick",get_onDoubleClick,set_onDoubleClick,true);
        addMember(l,"onTouchDown",get_onTouchDown,set_onTouchDown,true);
        addMember(l,"onTouchUp",get_onTouchUp,set_onTouchUp,true);
        addMember(l,"onMove",get_onMove,set_onMove,true);
        addMember(l,"onDragBegin",get_onDragBegin,set_onDragBegin,true);
        addMember(l,"onDragEnd",get_onDragEnd,set_onDragEnd,true);
        addMember(l,"onDrag",get_onDrag,set_onDrag,true);
        addMember(l,"touchEnable",get_touchEnable,set_touchEnable,true);
        // Finishes the type with no Lua constructor and MonoBehaviour as the base used for
        // inherited lookups.
        createTypeMetatable(l,null, typeof(global::EventTriggerListener),typeof(UnityEngine.MonoBehaviour));
    }
}
