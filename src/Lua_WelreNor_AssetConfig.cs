/*
 * Exposes two static path properties of WelreNor.AssetConfig to Lua as read-only members; each
 * getter pushes the success flag and then the value.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_AssetConfig : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_StreamingAssetsPath(IntPtr l) {
        try {
            pushValue(l,true);
            // The property is read on every call, so Lua gets its value at that moment, not a copy
            // taken at registration.
            pushValue(l,WelreNor.AssetConfig.StreamingAssetsPath);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_PersistentDataPath(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,WelreNor.AssetConfig.PersistentDataPath);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.AssetConfig");
        // No setter is given, so this binding has no handler for assignment from Lua.
        addMember(l,"StreamingAssetsPath",get_StreamingAssetsPath,null,false);
        addMember(l,"PersistentDataPath",get_PersistentDataPath,null,false);
        createTypeMetatable(l,null, typeof(WelreNor.AssetConfig));
    }
}
