/*
 * Exposes the GuideTouchMask component to Lua: SetTarget hands it a GameObject, GetAreaRect reads
 * four floats back, and onClick holds a GuideVoidDelegate that Lua can replace, add to or remove
 * from. reg registers all three with MonoBehaviour as the base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_GuideTouchMask : LuaObject {
    /// <summary>
    /// Takes self from index 1 and the GameObject from index 2, returning only the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetTarget(IntPtr l) {
        try {
            global::GuideTouchMask self=(global::GuideTouchMask)checkSelf(l);
            UnityEngine.GameObject a1;
            checkType(l,2,out a1);
            self.SetTarget(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The four out values come back as separate Lua results after the flag, in parameter order, so
    /// the return count is 5 and Lua receives them as multiple return values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetAreaRect(IntPtr l) {
        try {
            global::GuideTouchMask self=(global::GuideTouchMask)checkSelf(l);
            System.Single a1;
            System.Single a2;
            System.Single a3;
            System.Single a4;
            self.GetAreaRect(out a1,out a2,out a3,out a4);
            pushValue(l,true);
            pushValue(l,a1);
            pushValue(l,a2);
            pushValue(l,a3);
            pushValue(l,a4);
            return 5;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_onClick(IntPtr l) {
        try {
            global::GuideTouchMask self=(global::GuideTouchMask)checkSelf(l);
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
            global::GuideTouchMask self=(global::GuideTouchMask)checkSelf(l);
            global::GuideTouchMask.GuideVoidDelegate v;
            // op 0 replaces onClick, 1 adds v and 2 removes it; other codes change nothing.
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
    [Preserve]
    static public void reg(IntPtr l) {
        // Members are added between getTypeTable and createTypeMetatable, which must stay in that
        // order.
        getTypeTable(l,"GuideTouchMask");
        addMember(l,SetTarget);
        addMember(l,GetAreaRect);
        addMember(l,"onClick",get_onClick,set_onClick,true);
        createTypeMetatable(l,null, typeof(global::GuideTouchMask),typeof(UnityEngine.MonoBehaviour));
    }
}
