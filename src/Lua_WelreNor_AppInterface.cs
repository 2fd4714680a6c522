/*
 * Lets Lua assign handlers to three static delegate fields of WelreNor.AppInterface. reg registers
 * each field with a setter and no getter, so Lua can write the fields but not read them back. It
 * passes a null constructor to createTypeMetatable.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_AppInterface : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_StartCoroutine(IntPtr l) {
        try {
            WelreNor.AppInterface.StartCoroutineFunc v;
            // checkDelegate turns the Lua value in slot 2 into a delegate and returns an op code.
            // A code of 0 replaces the field, 1 chains v onto it, and 2 removes v. Any other code
            // leaves the field unchanged but still reports success.
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) WelreNor.AppInterface.StartCoroutine=v;
            else if(op==1) WelreNor.AppInterface.StartCoroutine+=v;
            else if(op==2) WelreNor.AppInterface.StartCoroutine-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_StopCoroutine(IntPtr l) {
        try {
            WelreNor.AppInterface.StopCoroutineFunc v;
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) WelreNor.AppInterface.StopCoroutine=v;
            else if(op==1) WelreNor.AppInterface.StopCoroutine+=v;
            else if(op==2) WelreNor.AppInterface.StopCoroutine-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_AddComponent(IntPtr l) {
        try {
            WelreNor.AppInterface.AddComponentFunc v;
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) WelreNor.AppInterface.AddComponent=v;
            else if(op==1) WelreNor.AppInterface.AddComponent+=v;
            else if(op==2) WelreNor.AppInterface.AddComponent-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.AppInterface");
        // The arguments are name, getter, setter and a flag. The null getter gives Lua no way to
        // read the field, and false registers it as a static member.
        addMember(l,"StartCoroutine",null,set_StartCoroutine,false);
        addMember(l,"StopCoroutine",null,set_StopCoroutine,false);
        addMember(l,"AddComponent",null,set_AddComponent,false);
        createTypeMetatable(l,null, typeof(WelreNor.AppInterface));
    }
}
