/// <summary>
/// Binds behaviac.Condition to Lua through SLua with a constructor, IsValid, which takes an Agent
/// and a BehaviorTask, and Evaluate, which takes an Agent. Each method wrapper reads the Condition
/// from stack slot 1, converts the following slots to the argument types, calls the C# method, and
/// pushes true and the result. reg registers ConditionBase as the parent type, so the type's Lua
/// metatable is linked to ConditionBase's.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_behaviac_Condition : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            behaviac.Condition o = new behaviac.Condition();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (System.Exception e)
        {
            // Exceptions from construction reach Lua through error, and its return value becomes
            // the result count.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int IsValid(System.IntPtr l)
    {
        try
        {
            behaviac.Condition self = (behaviac.Condition)checkSelf(l);
            behaviac.Agent a1;
            checkType(l, 2, out a1);
            behaviac.BehaviorTask a2;
            checkType(l, 3, out a2);
            // IsValid is registered on this type as well as on ConditionBase, so a Lua call on a
            // Condition goes through this wrapper.
            var ret = self.IsValid(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Evaluate(System.IntPtr l)
    {
        try
        {
            behaviac.Condition self = (behaviac.Condition)checkSelf(l);
            behaviac.Agent a1;
            // Evaluate reads only slot 2, so any further Lua arguments are never looked at.
            checkType(l, 2, out a1);
            var ret = self.Evaluate(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "behaviac.Condition");
        addMember(l, IsValid);
        addMember(l, Evaluate);
        // The parent type is passed as the last argument, which gives the metatable created here a
        // link to ConditionBase's metatable.
        createTypeMetatable(l, constructor, typeof(behaviac.Condition), typeof(behaviac.ConditionBase));
    }
}
