/// <summary>
/// Gives Lua scripts access to behaviac.ComputeValueUShort through SLua: a constructor and Add,
/// Sub, Mul and Div over two System.UInt16 operands. Each wrapper takes the receiver from Lua stack
/// slot 1, converts the operands in slots 2 and 3, and forwards them to the C# method of the same
/// name. Results come back as two values, a true success flag and the computed value, and any
/// exception is reported through error. Nothing here is reachable from Lua until reg has registered
/// the type.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_behaviac_ComputeValueUShort : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // Returning 2 tells Lua to take the success flag and the new ComputeValueUShort off
            // the stack.
            behaviac.ComputeValueUShort o = new behaviac.ComputeValueUShort();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (System.Exception e)
        {
            // Exceptions from construction are turned into a Lua error by error, and its return
            // value becomes the number of results.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Add(System.IntPtr l)
    {
        try
        {
            behaviac.ComputeValueUShort self = (behaviac.ComputeValueUShort)checkSelf(l);
            System.UInt16 a1;
            // checkType converts slot 2 to System.UInt16; slot 1 holds the receiver read by
            // checkSelf just above.
            checkType(l, 2, out a1);
            System.UInt16 a2;
            checkType(l, 3, out a2);
            var ret = self.Add(a1, a2);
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
    static public int Sub(System.IntPtr l)
    {
        try
        {
            behaviac.ComputeValueUShort self = (behaviac.ComputeValueUShort)checkSelf(l);
            System.UInt16 a1;
            checkType(l, 2, out a1);
            System.UInt16 a2;
            checkType(l, 3, out a2);
            var ret = self.Sub(a1, a2);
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
    static public int Mul(System.IntPtr l)
    {
        try
        {
            behaviac.ComputeValueUShort self = (behaviac.ComputeValueUShort)checkSelf(l);
            System.UInt16 a1;
            checkType(l, 2, out a1);
            System.UInt16 a2;
            checkType(l, 3, out a2);
            // Mul takes its operands in stack order, and the product it returns is pushed back to
            // Lua unchanged.
            var ret = self.Mul(a1, a2);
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
    static public int Div(System.IntPtr l)
    {
        try
        {
            behaviac.ComputeValueUShort self = (behaviac.ComputeValueUShort)checkSelf(l);
            System.UInt16 a1;
            checkType(l, 2, out a1);
            System.UInt16 a2;
            checkType(l, 3, out a2);
            // ComputeValueUShort.Div decides what a zero divisor does; an exception from it is
            // caught below and reported to Lua.
            var ret = self.Div(a1, a2);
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
        // The four addMember calls fill the table that getTypeTable opens, so they must come
        // before createTypeMetatable, which also attaches constructor.
        getTypeTable(l, "behaviac.ComputeValueUShort");
        addMember(l, Add);
        addMember(l, Sub);
        addMember(l, Mul);
        addMember(l, Div);
        createTypeMetatable(l, constructor, typeof(behaviac.ComputeValueUShort));
    }
}
