/*
 * Exposes WelreNor.ZipUtility's static compression helpers to Lua. UnzipData and ZipData take and
 * return byte arrays, ZipFileList takes a file list with a filter delegate, and UnzipFile takes
 * three strings. With no receiver, each wrapper reads arguments from stack slot 1 onward, calls
 * the static method, and pushes true and the result. reg passes a null constructor, so the type
 * offers only these functions.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_ZipUtility : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnzipData_s(IntPtr l) {
        try {
            System.Byte[] a1;
            // checkArray turns the Lua value in slot 1 into a byte array, which is then handed on
            // unchanged.
            checkArray(l,1,out a1);
            var ret=WelreNor.ZipUtility.UnzipData(a1);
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
    static public int ZipData_s(IntPtr l) {
        try {
            System.Byte[] a1;
            checkArray(l,1,out a1);
            var ret=WelreNor.ZipUtility.ZipData(a1);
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
    static public int ZipFileList_s(IntPtr l) {
        try {
            System.String[] a1;
            checkArray(l,1,out a1);
            System.String a2;
            checkType(l,2,out a2);
            System.String a3;
            checkType(l,3,out a3);
            WelreNor.ZipUtility.ZipFilter a4;
            // LuaDelegation turns the value in slot 4 into a ZipUtility.ZipFilter delegate, so a
            // Lua function can serve as the filter.
            LuaDelegation.checkDelegate(l,4,out a4);
            var ret=WelreNor.ZipUtility.ZipFileList(a1,a2,a3,a4);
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
    static public int UnzipFile_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            System.String a2;
            checkType(l,2,out a2);
            System.String a3;
            checkType(l,3,out a3);
            var ret=WelreNor.ZipUtility.UnzipFile(a1,a2,a3);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.ZipUtility");
        addMember(l,UnzipData_s);
        addMember(l,ZipData_s);
        addMember(l,ZipFileList_s);
        addMember(l,UnzipFile_s);
        // Unlike the manager wrappers, no base type is given here.
        createTypeMetatable(l,null, typeof(WelreNor.ZipUtility));
    }
}
