/// <summary>
/// Exposes IsValid of behaviac.ConditionBase to Lua through SLua. The wrapper reads the receiver
/// from stack slot 1 and an Agent and a BehaviorTask from slots 2 and 3, and returns a true flag
/// with the result.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_behaviac_ConditionBase : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int IsValid(System.IntPtr l)
    {
        try
        {
            behaviac.ConditionBase self = (behaviac.ConditionBase)checkSelf(l);
            behaviac.Agent a1;
            checkType(l, 2, out a1);
            behaviac.BehaviorTask a2;
            checkType(l, 3, out a2);
            var ret = self.IsValid(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            // An exception from the checks or from IsValid is handed to error, whose return value
            // is the result count.
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "behaviac.ConditionBase");
        addMember(l, IsValid);
        // Passing null instead of a constructor gives Lua no way to build a ConditionBase from
        // this table, and BehaviorNode is set as the parent type.
        createTypeMetatable(l, null, typeof(behaviac.ConditionBase), typeof(behaviac.BehaviorNode));
    }
}
