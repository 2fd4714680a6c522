/*
 * Gives Lua access to WelreNor.SqliteTool through SLua wrappers for opening and closing a database
 * and running queries or commands. Each wrapper takes the receiver from stack index 1 and reads
 * its arguments after it. It then pushes true followed by any result, and exceptions become Lua
 * errors through error(l,e). ExecuteCmd differs from the rest by choosing between two C# overloads
 * based on the types on the stack.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_SqliteTool : LuaObject {
    /// <summary>
    /// Creates a SqliteTool only when exactly one value is on the stack; any other count returns
    /// the "New object failed." error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                var o=new WelreNor.SqliteTool();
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
    /// Reads the string at index 2 and returns only the flag, so Lua learns of a failure only
    /// through the error path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OpenDB(IntPtr l) {
        try {
            WelreNor.SqliteTool self=(WelreNor.SqliteTool)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.OpenDB(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// No arguments beyond the receiver.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CloseDB(IntPtr l) {
        try {
            WelreNor.SqliteTool self=(WelreNor.SqliteTool)checkSelf(l);
            self.CloseDB();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The value returned by ExecuteQuery is pushed after the flag, giving two results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ExecuteQuery(IntPtr l) {
        try {
            WelreNor.SqliteTool self=(WelreNor.SqliteTool)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.ExecuteQuery(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Tries the string-plus-object-array signature first, then string alone. For example,
    /// tool:ExecuteCmd("x",{1,2}) puts the receiver, a string and a table on the stack and matches
    /// the first branch. There checkArray converts the table at index 3 into an object[].
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ExecuteCmd(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(matchType(l,argc,2,typeof(System.String),typeof(System.Object[]))){
                WelreNor.SqliteTool self=(WelreNor.SqliteTool)checkSelf(l);
                System.String a1;
                checkType(l,2,out a1);
                System.Object[] a2;
                checkArray(l,3,out a2);
                var ret=self.ExecuteCmd(a1,a2);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            // A call with only the command string reaches this branch and uses the one-argument
            // overload.
            if(matchType(l,argc,2,typeof(System.String))){
                WelreNor.SqliteTool self=(WelreNor.SqliteTool)checkSelf(l);
                System.String a1;
                checkType(l,2,out a1);
                var ret=self.ExecuteCmd(a1);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            // When neither signature matches, it returns false and a message as two ordinary
            // values instead of raising an error. Callers must therefore check the leading flag.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Adds the four methods and passes no base type to createTypeMetatable, unlike the SdkHelper
    /// registration.
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.SqliteTool");
        addMember(l,OpenDB);
        addMember(l,CloseDB);
        addMember(l,ExecuteQuery);
        addMember(l,ExecuteCmd);
        createTypeMetatable(l,constructor, typeof(WelreNor.SqliteTool));
    }
}
