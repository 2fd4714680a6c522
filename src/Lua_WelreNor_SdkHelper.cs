/*
 * Exposes the methods of WelreNor.SdkHelper to Lua scripts through SLua. Each static wrapper reads
 * its receiver and arguments off the Lua stack, calls the matching C# method, and reports back by
 * pushing values onto the stack. Every wrapper first pushes true and then any result, and returns
 * the number of values it pushed. An exception anywhere inside a wrapper is caught and turned into
 * a Lua error by error(l,e). Nothing here keeps state between calls, and reg must tie the wrappers
 * to the type table before Lua code can reach any of them.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_SdkHelper : LuaObject {
    /// <summary>
    /// Builds a new SdkHelper only when exactly one value is on the Lua stack. Any other count
    /// falls through to the "New object failed." error. On success it pushes two values, the flag
    /// and the new object, which is why it returns 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                var o=new WelreNor.SdkHelper();
                // The leading true is the success flag that every wrapper in this class pushes
                // before its results.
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
    /// Never calls checkSelf, so it needs no receiver and reads nothing from the stack. Whatever
    /// GetInstance returns is pushed after the flag, giving two results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetInstance_s(IntPtr l) {
        try {
            var ret=WelreNor.SdkHelper.GetInstance();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// checkSelf takes the receiver from stack index 1, and the cast to SdkHelper throws if it
    /// holds another type. The catch reports that as a Lua error. Only the flag is pushed, so the
    /// wrapper returns 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Start(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.Start();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Same receiver handling as Start, but the tag from GetSDKTag is pushed as a second result,
    /// hence the return of 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetSDKTag(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            var ret=self.GetSDKTag();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Stack index 1 is the receiver, so the first real parameter is at index 2; this offset of one
    /// holds for every wrapper below. The second parameter is read as an SLua LuaTable, so the C#
    /// method receives a handle to a Lua table rather than a .NET collection.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int PushSDKEvent(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            SLua.LuaTable a2;
            checkType(l,3,out a2);
            self.PushSDKEvent(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// A plain pass-through with no arguments. It runs only when Lua calls it, because nothing in
    /// this class schedules it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Update(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.Update();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads a single string from index 2 and passes it on unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CallIOSSDKFunc(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.CallIOSSDKFunc(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Two strings, read from indices 2 and 3, are passed in that order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CallSDKShowMenu(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            self.CallSDKShowMenu(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Takes one string at index 2 and returns only the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CallSetUID(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.CallSetUID(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads an integer at index 2 followed by four strings at indices 3 to 6. For example,
    /// self:CallSetRoleInfo(5,"a","b","c","d") yields a1=5 and a2 to a5 = "a" to "d".
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CallSetRoleInfo(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            System.String a5;
            checkType(l,6,out a5);
            self.CallSetRoleInfo(a1,a2,a3,a4,a5);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Takes eleven positional parameters from stack indices 2 to 12 in this type order: two ints,
    /// four strings, three ints, two strings. Each slot is read with a fixed index and type, and
    /// nothing is matched by name. A Lua caller must therefore keep this exact order, or a
    /// checkType call fails and the error path runs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CallSDKSendData(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            System.String a5;
            checkType(l,6,out a5);
            System.String a6;
            checkType(l,7,out a6);
            // The seventh parameter sits at index 8, one past its position, because index 1 is the
            // receiver.
            System.Int32 a7;
            checkType(l,8,out a7);
            System.Int32 a8;
            checkType(l,9,out a8);
            System.Int32 a9;
            checkType(l,10,out a9);
            System.String a10;
            checkType(l,11,out a10);
            System.String a11;
            checkType(l,12,out a11);
            self.CallSDKSendData(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The longest signature here, with seventeen parameters at stack indices 2 to 18. The type
    /// order is four strings, four ints, four strings, one int, then four strings. For example, the
    /// thirteenth parameter, the lone int a13, is read from index 14.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CallSDKPay(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            System.Int32 a5;
            checkType(l,6,out a5);
            System.Int32 a6;
            checkType(l,7,out a6);
            System.Int32 a7;
            checkType(l,8,out a7);
            System.Int32 a8;
            checkType(l,9,out a8);
            System.String a9;
            checkType(l,10,out a9);
            System.String a10;
            checkType(l,11,out a10);
            System.String a11;
            checkType(l,12,out a11);
            System.String a12;
            checkType(l,13,out a12);
            System.Int32 a13;
            checkType(l,14,out a13);
            System.String a14;
            checkType(l,15,out a14);
            System.String a15;
            checkType(l,16,out a15);
            System.String a16;
            checkType(l,17,out a16);
            System.String a17;
            checkType(l,18,out a17);
            // The call happens only after all seventeen reads succeed, so a bad argument at any
            // index means the C# method is never invoked.
            self.CallSDKPay(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12,a13,a14,a15,a16,a17);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// An int at index 2 followed by four strings at indices 3 to 6.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQShare(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            System.String a5;
            checkType(l,6,out a5);
            self.QQShare(a1,a2,a3,a4,a5);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Four strings from indices 2 to 5, with no numeric parameter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQShareQzone(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            self.QQShareQzone(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Three strings from indices 2 to 4, passed in stack order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQAddFriend(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            self.QQAddFriend(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Four strings from indices 2 to 5. It has the same shape as QQShareQzone but forwards to a
    /// different method.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQBindGroup(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            self.QQBindGroup(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Three strings from indices 2 to 4. QQUnbindGroup and QQJoinGroup below read the same layout.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQCheckBindGroup(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            self.QQCheckBindGroup(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQUnbindGroup(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            self.QQUnbindGroup(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQJoinGroup(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            self.QQJoinGroup(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Two strings from indices 2 and 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQCheckJoinGroup(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            self.QQCheckJoinGroup(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// No arguments beyond the receiver; only the flag comes back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQBuLuo(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.QQBuLuo();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Two strings from indices 2 and 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQOpenVip(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            self.QQOpenVip(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// No parameters; QQGetUserInfoVip, DreamerAppScore and EnterUserCenter follow the same
    /// receiver-only pattern. None of them pushes a result, so Lua gets only the flag even if the
    /// C# side produces data later.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQAuthorization(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.QQAuthorization();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int QQGetUserInfoVip(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.QQGetUserInfoVip();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int DreamerAppScore(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.DreamerAppScore();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// A single string at index 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int FaceBookShare(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.FaceBookShare(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int EnterUserCenter(IntPtr l) {
        try {
            WelreNor.SdkHelper self=(WelreNor.SdkHelper)checkSelf(l);
            self.EnterUserCenter();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Opens the type table named "WelreNor.SdkHelper" and adds each wrapper to it.
    /// createTypeMetatable then finishes the table with constructor as the constructor and
    /// WelreNor.Singleton&lt;WelreNor.SdkHelper&gt; as the base type. The addMember calls sit
    /// between these two steps so they fill the table being finished. A public wrapper left out of
    /// this list cannot be reached from Lua.
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.SdkHelper");
        addMember(l,GetInstance_s);
        addMember(l,Start);
        addMember(l,GetSDKTag);
        addMember(l,PushSDKEvent);
        addMember(l,Update);
        addMember(l,CallIOSSDKFunc);
        addMember(l,CallSDKShowMenu);
        addMember(l,CallSetUID);
        addMember(l,CallSetRoleInfo);
        addMember(l,CallSDKSendData);
        addMember(l,CallSDKPay);
        addMember(l,QQShare);
        addMember(l,QQShareQzone);
        addMember(l,QQAddFriend);
        addMember(l,QQBindGroup);
        addMember(l,QQCheckBindGroup);
        addMember(l,QQUnbindGroup);
        addMember(l,QQJoinGroup);
        addMember(l,QQCheckJoinGroup);
        addMember(l,QQBuLuo);
        addMember(l,QQOpenVip);
        addMember(l,QQAuthorization);
        addMember(l,QQGetUserInfoVip);
        addMember(l,DreamerAppScore);
        addMember(l,FaceBookShare);
        addMember(l,EnterUserCenter);
        // constructor is handed over here instead of through addMember, and the base type given is
        // the generic Singleton closed over SdkHelper.
        createTypeMetatable(l,constructor, typeof(WelreNor.SdkHelper),typeof(WelreNor.Singleton<WelreNor.SdkHelper>));
    }
}
