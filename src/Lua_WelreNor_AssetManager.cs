/*
 * Exposes WelreNor.AssetManager to Lua through SLua. Each wrapper reads its arguments from the Lua
 * stack and calls the matching C# member. On success it pushes a leading true flag followed by any
 * results, so the returned count is one more than the number of C# results. Instance wrappers
 * fetch the target object with checkSelf, so their Lua arguments begin at stack index 2, while the
 * static wrappers ending in _s read no self. Exceptions are caught and turned into Lua errors by
 * error(l,e) rather than crossing the native boundary. reg builds the type table, attaches every
 * member and links the metatable to the singleton base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_AssetManager : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // Only a stack holding exactly one value constructs an object; any other count returns
            // the "New object failed." error without calling new.
            if(argc==1){
                // Builds a new object with new, rather than calling GetInstance as GetInstance_s
                // does.
                var o=new WelreNor.AssetManager();
                pushValue(l,true);
                pushValue(l,o);
                // Two values go on the stack: the success flag, then the new object.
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
    static public int GetInstance_s(IntPtr l) {
        try {
            // Static call with no self, so nothing is read from the stack; Lua receives the flag
            // and the instance.
            var ret=WelreNor.AssetManager.GetInstance();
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
    static public int Start(IntPtr l) {
        try {
            // checkSelf reads stack index 1, and a value of another type fails the cast; either
            // failure lands in the catch and becomes a Lua error.
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            // Start, Update and Stop take no Lua arguments and return only the success flag, so
            // the order in which Lua calls them is not enforced here.
            self.Start();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Update(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            self.Update();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Stop(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            self.Stop();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadAssetAsync(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            // The two strings come from indexes 2 and 3 because index 1 holds self; checkType
            // rejects a value that cannot convert to a string.
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.LoadAssetAsync(a1,a2);
            pushValue(l,true);
            // The value from LoadAssetAsync is pushed back unchanged after the flag, for two
            // results in all.
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetFinishRequest(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.Boolean a1;
            // The out bool has no Lua-side input; the call fills it, and it is pushed after the
            // return value.
            var ret=self.GetFinishRequest(out a1);
            pushValue(l,true);
            pushValue(l,ret);
            pushValue(l,a1);
            // Three values go on the stack: the success flag, the return value, then the out bool,
            // in that order.
            return 3;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnLoad(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.Int32 a1;
            // A single Int32 from index 2 is the only argument passed to UnLoad.
            checkType(l,2,out a1);
            self.UnLoad(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnLoadUnuseAsset(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            self.UnLoadUnuseAsset();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetTextAsset(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            // GetTextAsset, GetMaterial, GetAudioClipAsset, GetShaderDesc, GetUIAtlasDesc and
            // GetSprite share this shape: two strings at indexes 2 and 3, then one result pushed
            // after the flag.
            var ret=self.GetTextAsset(a1,a2);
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
    static public int GetMaterial(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.GetMaterial(a1,a2);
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
    static public int GetAudioClipAsset(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.GetAudioClipAsset(a1,a2);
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
    static public int GetShaderDesc(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.GetShaderDesc(a1,a2);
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
    static public int GetUIAtlasDesc(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.GetUIAtlasDesc(a1,a2);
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
    static public int GetSprite(IntPtr l) {
        try {
            WelreNor.AssetManager self=(WelreNor.AssetManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.GetSprite(a1,a2);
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
    static public int get_NoRequest(IntPtr l) {
        try {
            pushValue(l,true);
            // NoRequest is read as a static value, so no self is fetched from the stack.
            pushValue(l,WelreNor.AssetManager.NoRequest);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        // The addMember calls below fill the table opened here, and createTypeMetatable finishes
        // it, so registrations must stay between these two calls.
        getTypeTable(l,"WelreNor.AssetManager");
        addMember(l,GetInstance_s);
        addMember(l,Start);
        addMember(l,Update);
        addMember(l,Stop);
        addMember(l,LoadAssetAsync);
        addMember(l,GetFinishRequest);
        addMember(l,UnLoad);
        addMember(l,UnLoadUnuseAsset);
        addMember(l,GetTextAsset);
        addMember(l,GetMaterial);
        addMember(l,GetAudioClipAsset);
        addMember(l,GetShaderDesc);
        addMember(l,GetUIAtlasDesc);
        addMember(l,GetSprite);
        // false registers NoRequest as a static member, and the null setter leaves Lua no way to
        // assign it.
        addMember(l,"NoRequest",get_NoRequest,null,false);
        // constructor makes the type callable from Lua, and Singleton<AssetManager> is given as
        // the base type so members it declares can be reached through this type.
        createTypeMetatable(l,constructor, typeof(WelreNor.AssetManager),typeof(WelreNor.Singleton<WelreNor.AssetManager>));
    }
}
