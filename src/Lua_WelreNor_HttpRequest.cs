/*
 * Binds the static request factories of WelreNor.HttpRequest to Lua. Before each call, the URL,
 * optional WWWForm and Lua functions on the stack are converted into C# values.
 * LuaDelegation.checkDelegate wraps each Lua function argument as one of the HttpRequest callback
 * delegate types, so the Lua function runs whenever the C# side invokes that delegate.
 * CreateGetRequest, CreatePostRequest and CreateGetRequestRawData return only the success flag.
 * The two Itor variants also push the object their call returns. reg registers no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_HttpRequest : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateGetRequest_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            WelreNor.HttpRequest.HttpLuaCallBack a2;
            // Both callbacks here are HttpLuaCallBack delegates taken from indexes 2 and 3, after
            // the URL at index 1.
            LuaDelegation.checkDelegate(l,2,out a2);
            WelreNor.HttpRequest.HttpLuaCallBack a3;
            LuaDelegation.checkDelegate(l,3,out a3);
            WelreNor.HttpRequest.CreateGetRequest(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreatePostRequest_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            UnityEngine.WWWForm a2;
            // The POST variants read a WWWForm at index 2, which moves both callbacks to indexes 3
            // and 4.
            checkType(l,2,out a2);
            WelreNor.HttpRequest.HttpLuaCallBack a3;
            LuaDelegation.checkDelegate(l,3,out a3);
            WelreNor.HttpRequest.HttpLuaCallBack a4;
            LuaDelegation.checkDelegate(l,4,out a4);
            WelreNor.HttpRequest.CreatePostRequest(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateGetRequestRawData_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            WelreNor.HttpRequest.HttpSuccessCallBack a2;
            // Here the first callback is an HttpSuccessCallBack while the second stays
            // HttpLuaCallBack, so each position expects a different delegate type.
            LuaDelegation.checkDelegate(l,2,out a2);
            WelreNor.HttpRequest.HttpLuaCallBack a3;
            LuaDelegation.checkDelegate(l,3,out a3);
            WelreNor.HttpRequest.CreateGetRequestRawData(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateGetRequestItor_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            WelreNor.HttpRequest.HttpSuccessCallBack a2;
            LuaDelegation.checkDelegate(l,2,out a2);
            WelreNor.HttpRequest.HttpFailCallBack a3;
            LuaDelegation.checkDelegate(l,3,out a3);
            // The Itor variants pair HttpSuccessCallBack with HttpFailCallBack and push the
            // returned object after the flag, giving two results.
            var ret=WelreNor.HttpRequest.CreateGetRequestItor(a1,a2,a3);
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
    static public int CreatePostRequestItor_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            UnityEngine.WWWForm a2;
            checkType(l,2,out a2);
            WelreNor.HttpRequest.HttpSuccessCallBack a3;
            LuaDelegation.checkDelegate(l,3,out a3);
            WelreNor.HttpRequest.HttpFailCallBack a4;
            LuaDelegation.checkDelegate(l,4,out a4);
            var ret=WelreNor.HttpRequest.CreatePostRequestItor(a1,a2,a3,a4);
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
        getTypeTable(l,"WelreNor.HttpRequest");
        addMember(l,CreateGetRequest_s);
        addMember(l,CreatePostRequest_s);
        addMember(l,CreateGetRequestRawData_s);
        addMember(l,CreateGetRequestItor_s);
        addMember(l,CreatePostRequestItor_s);
        // null for constructor means Lua cannot instantiate HttpRequest and uses only the five
        // static factories.
        createTypeMetatable(l,null, typeof(WelreNor.HttpRequest));
    }
}
