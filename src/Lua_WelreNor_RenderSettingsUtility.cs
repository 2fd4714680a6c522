/*
 * Lets Lua change fog and ambient lighting through static calls on RenderSettingsUtility. Each
 * wrapper reads its values from slot 1 onward and forwards them unchanged. It returns only the
 * success flag, so the caller gets no value back, and any range checking is left to the called
 * method. A constructor is registered, but every listed member is static.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_RenderSettingsUtility : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // Construction needs exactly one stack value, and the resulting instance has no
            // instance members registered here.
            if(argc==1){
                var o=new WelreNor.RenderSettingsUtility();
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
    static public int SetFogEnable_s(IntPtr l) {
        try {
            System.Boolean a1;
            // The fog switch is read from slot 1 as a boolean; a value that does not convert fails
            // in checkType and becomes a Lua error.
            checkType(l,1,out a1);
            WelreNor.RenderSettingsUtility.SetFogEnable(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetFogDensity_s(IntPtr l) {
        try {
            System.Single a1;
            checkType(l,1,out a1);
            WelreNor.RenderSettingsUtility.SetFogDensity(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetFogDistance_s(IntPtr l) {
        try {
            System.Single a1;
            checkType(l,1,out a1);
            System.Single a2;
            // Two floats come from slots 1 and 2 and reach SetFogDistance in that order, so
            // swapping them in Lua swaps the parameters.
            checkType(l,2,out a2);
            WelreNor.RenderSettingsUtility.SetFogDistance(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetFogMode_s(IntPtr l) {
        try {
            UnityEngine.FogMode a1;
            // FogMode is read with checkEnum rather than checkType, which converts the Lua value
            // to the enum before the call.
            checkEnum(l,1,out a1);
            WelreNor.RenderSettingsUtility.SetFogMode(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetFogColor_s(IntPtr l) {
        try {
            System.Single a1;
            // The fog color arrives as four separate floats, not as a Color object. Slots 1 to 4
            // map to the four parameters in order.
            checkType(l,1,out a1);
            System.Single a2;
            checkType(l,2,out a2);
            System.Single a3;
            checkType(l,3,out a3);
            System.Single a4;
            checkType(l,4,out a4);
            WelreNor.RenderSettingsUtility.SetFogColor(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetAmbientLightIntensity_s(IntPtr l) {
        try {
            System.Single a1;
            checkType(l,1,out a1);
            // The intensity is a single float from slot 1 and is passed on as it is, with no
            // clamping in this wrapper.
            WelreNor.RenderSettingsUtility.SetAmbientLightIntensity(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetAmbientLightColor_s(IntPtr l) {
        try {
            System.Single a1;
            checkType(l,1,out a1);
            System.Single a2;
            checkType(l,2,out a2);
            System.Single a3;
            checkType(l,3,out a3);
            System.Single a4;
            checkType(l,4,out a4);
            // The ambient color uses the same four-float layout as the fog color, with slots 1 to
            // 4 in parameter order.
            WelreNor.RenderSettingsUtility.SetAmbientLightColor(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.RenderSettingsUtility");
        addMember(l,SetFogEnable_s);
        addMember(l,SetFogDensity_s);
        addMember(l,SetFogDistance_s);
        addMember(l,SetFogMode_s);
        addMember(l,SetFogColor_s);
        addMember(l,SetAmbientLightIntensity_s);
        addMember(l,SetAmbientLightColor_s);
        // No base type is given, so only the seven static members above are reachable through this
        // table.
        createTypeMetatable(l,constructor, typeof(WelreNor.RenderSettingsUtility));
    }
}
