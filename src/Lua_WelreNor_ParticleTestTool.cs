/*
 * Exposes a class of static tools to Lua. Seven getters without arguments each return one value,
 * and DelFile, WriteFile and CreateEffInfoList are plain calls that return only the flag.
 * GetAssetSize maps a string to a value, and effPathArr is a static string array that Lua can read
 * and replace. None of the wrappers calls checkSelf, so every argument is read from slot 1 onward.
 * reg gives no Singleton base, unlike the manager bindings.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_ParticleTestTool : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // Construction still works with exactly one stack value, but the resulting instance
            // has no instance members registered here, because every bound member is static.
            if(argc==1){
                var o=new WelreNor.ParticleTestTool();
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
    static public int GetDrawCalls_s(IntPtr l) {
        try {
            // No argument is read; GetDrawCalls' return value is pushed after the flag. The next
            // six getters have the same shape and differ only in the static method they call.
            var ret=WelreNor.ParticleTestTool.GetDrawCalls();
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
    static public int GetBatches_s(IntPtr l) {
        try {
            var ret=WelreNor.ParticleTestTool.GetBatches();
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
    static public int GetDynamicBatchedDrawCalls_s(IntPtr l) {
        try {
            var ret=WelreNor.ParticleTestTool.GetDynamicBatchedDrawCalls();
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
    static public int GetDynamicBatches_s(IntPtr l) {
        try {
            var ret=WelreNor.ParticleTestTool.GetDynamicBatches();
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
    static public int GetRenderTime_s(IntPtr l) {
        try {
            var ret=WelreNor.ParticleTestTool.GetRenderTime();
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
    static public int GetFrameTime_s(IntPtr l) {
        try {
            var ret=WelreNor.ParticleTestTool.GetFrameTime();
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
    static public int GetProcessCpuRate_s(IntPtr l) {
        try {
            // GetProcessCpuRate is the last of the seven getters; like the others, a failure
            // inside it reaches Lua as an error, not as a default value.
            var ret=WelreNor.ParticleTestTool.GetProcessCpuRate();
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
    static public int DelFile_s(IntPtr l) {
        try {
            // DelFile takes nothing and returns nothing, so Lua receives only the success flag.
            WelreNor.ParticleTestTool.DelFile();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int WriteFile_s(IntPtr l) {
        try {
            System.String a1;
            // WriteFile's string comes from slot 1 because static calls have no self slot to skip.
            checkType(l,1,out a1);
            WelreNor.ParticleTestTool.WriteFile(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateEffInfoList_s(IntPtr l) {
        try {
            WelreNor.ParticleTestTool.CreateEffInfoList();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetAssetSize_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            // GetAssetSize reads one string from slot 1 and returns its result as the second
            // value.
            var ret=WelreNor.ParticleTestTool.GetAssetSize(a1);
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
    static public int get_effPathArr(IntPtr l) {
        try {
            pushValue(l,true);
            // The getter pushes whatever array the static field holds at the moment; it reads no
            // self and no arguments.
            pushValue(l,WelreNor.ParticleTestTool.effPathArr);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_effPathArr(IntPtr l) {
        try {
            System.String[] v;
            // The new value is taken from slot 2 and must convert to a string array; if it does
            // not, checkArray fails and the catch reports it. The assignment replaces the field
            // for every later reader, including C# code.
            checkArray(l,2,out v);
            WelreNor.ParticleTestTool.effPathArr=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.ParticleTestTool");
        addMember(l,GetDrawCalls_s);
        addMember(l,GetBatches_s);
        addMember(l,GetDynamicBatchedDrawCalls_s);
        addMember(l,GetDynamicBatches_s);
        addMember(l,GetRenderTime_s);
        addMember(l,GetFrameTime_s);
        addMember(l,GetProcessCpuRate_s);
        addMember(l,DelFile_s);
        addMember(l,WriteFile_s);
        addMember(l,CreateEffInfoList_s);
        addMember(l,GetAssetSize_s);
        // The false argument registers effPathArr as a static property with both a getter and a
        // setter. Lua can therefore assign it, unlike the read-only instance properties in the
        // manager bindings.
        addMember(l,"effPathArr",get_effPathArr,set_effPathArr,false);
        // No base type is given, so this metatable links to no parent binding.
        createTypeMetatable(l,constructor, typeof(WelreNor.ParticleTestTool));
    }
}
