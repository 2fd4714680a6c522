/// <summary>
/// Gives Lua three static file helpers; with no self on the stack, each wrapper reads its arguments
/// from slot 1 onward, calls the C# method and pushes the success flag plus any result.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_WelreNor_FileUtils : SLua.LuaObject {
    public Lua_WelreNor_FileUtils() {
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetFileDataAsync_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Action<System.Byte[]> a2;
            // checkDelegate wraps the Lua function in slot 2 as an Action<byte[]>, so the bytes
            // reach that function later through the callback and only the flag is returned now.
            SLua.LuaDelegation.checkDelegate(l,2,out a2);
            WelreNor.FileUtils.GetFileDataAsync(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetFileData_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Byte[] ret=WelreNor.FileUtils.GetFileData(a1);
            SLua.LuaObject.pushValue(l,true);
            // The byte array is pushed after the flag as the second returned value.
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int CombinePath_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            // Slots 1 and 2 map straight to the two path parts, so FileUtils.CombinePath(a, b) in
            // Lua passes a then b.
            System.String ret=WelreNor.FileUtils.CombinePath(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    static SLua.LuaCSFunction s_GetFileDataAsync_s=new SLua.LuaCSFunction(GetFileDataAsync_s);
    static SLua.LuaCSFunction s_GetFileData_s=new SLua.LuaCSFunction(GetFileData_s);
    static SLua.LuaCSFunction s_CombinePath_s=new SLua.LuaCSFunction(CombinePath_s);
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l,"WelreNor.FileUtils");
        SLua.LuaObject.addMember(l,s_GetFileDataAsync_s);
        SLua.LuaObject.addMember(l,s_GetFileData_s);
        SLua.LuaObject.addMember(l,s_CombinePath_s);
        // No constructor is registered, so Lua code reaches FileUtils only through these three
        // static members.
        SLua.LuaObject.createTypeMetatable(l,null, typeof(WelreNor.FileUtils));
    }
}
