/// <summary>
/// Lets Lua scripts construct a behaviac.ComputerRegister and call its static Init and Cleanup
/// through SLua. The two static wrappers read nothing from the Lua stack, so they need no receiver
/// or arguments. Since neither call produces a value, each returns only a true success flag.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_behaviac_ComputerRegister : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            behaviac.ComputerRegister o = new behaviac.ComputerRegister();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (System.Exception e)
        {
            // Exceptions from construction are reported through error instead of crossing back
            // into native code.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Init_s(System.IntPtr l)
    {
        try
        {
            behaviac.ComputerRegister.Init();
            pushValue(l, true);
            // Only one value, the success flag, goes back to Lua because Init has no result.
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Cleanup_s(System.IntPtr l)
    {
        try
        {
            behaviac.ComputerRegister.Cleanup();
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "behaviac.ComputerRegister");
        // Init_s and Cleanup_s go into the same type table as instance methods would, but they
        // read nothing from the stack, so any receiver Lua passes is ignored.
        addMember(l, Init_s);
        addMember(l, Cleanup_s);
        createTypeMetatable(l, constructor, typeof(behaviac.ComputerRegister));
    }
}
