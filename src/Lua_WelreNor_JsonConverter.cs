/*
 * Lets Lua call the static JSON parser with a byte array from slot 1 and a string-to-string
 * dictionary from slot 2. reg passes a null constructor, so Lua cannot create instances of the
 * type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_JsonConverter : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ParseJson_s(IntPtr l) {
        try {
            System.Byte[] a1;
            checkArray(l,1,out a1);
            System.Collections.Generic.Dictionary<System.String,System.String> a2;
            checkType(l,2,out a2);
            var ret=WelreNor.JsonConverter.ParseJson(a1,ref a2);
            pushValue(l,true);
            pushValue(l,ret);
            // The dictionary is a ref parameter, so it is pushed back as it stands after the call.
            // Lua therefore gets three values: the flag, the parse result, then the dictionary.
            pushValue(l,a2);
            return 3;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.JsonConverter");
        addMember(l,ParseJson_s);
        createTypeMetatable(l,null, typeof(WelreNor.JsonConverter));
    }
}
