/*
 * Lets Lua create WelreNor.SdkHelper.SdkEvent values and read or write their ev and param fields
 * through SLua getter and setter wrappers. The type is registered with System.ValueType as its
 * base. Each wrapper therefore works on a copy returned by checkSelf, and the setters must store
 * that copy back.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_SdkHelper_SdkEvent : LuaObject {
    /// <summary>
    /// Creates the event only when exactly one value is on the stack, then pushes the flag and the
    /// new value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                var o=new WelreNor.SdkHelper.SdkEvent();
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
    /// Pushes the flag and then the current ev string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_ev(IntPtr l) {
        try {
            WelreNor.SdkHelper.SdkEvent self=(WelreNor.SdkHelper.SdkEvent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.ev);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Since self is a struct copy, assigning ev changes only the local copy. setBack(l,self)
    /// stores the updated copy back for the Lua side, and without it the write would be lost.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_ev(IntPtr l) {
        try {
            WelreNor.SdkHelper.SdkEvent self=(WelreNor.SdkHelper.SdkEvent)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.ev=v;
            setBack(l,self);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_param(IntPtr l) {
        try {
            WelreNor.SdkHelper.SdkEvent self=(WelreNor.SdkHelper.SdkEvent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.param);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// checkType converts the value at index 2 into a Dictionary&lt;string,string&gt;. As in
    /// set_ev, setBack is needed so the change reaches the Lua-side value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_param(IntPtr l) {
        try {
            WelreNor.SdkHelper.SdkEvent self=(WelreNor.SdkHelper.SdkEvent)checkSelf(l);
            System.Collections.Generic.Dictionary<System.String,System.String> v;
            checkType(l,2,out v);
            self.param=v;
            setBack(l,self);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Registers ev and param each as a getter and setter pair under the type name
    /// "WelreNor.SdkHelper.SdkEvent".
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.SdkHelper.SdkEvent");
        addMember(l,"ev",get_ev,set_ev,true);
        addMember(l,"param",get_param,set_param,true);
        createTypeMetatable(l,constructor, typeof(WelreNor.SdkHelper.SdkEvent),typeof(System.ValueType));
    }
}
