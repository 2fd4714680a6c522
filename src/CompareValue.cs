/*
 * Exposes four behaviac comparison classes, for bool, sbyte, char and double values, to Lua
 * scripts through SLua. Each wrapper class registers a type table in reg, which the Lua side uses
 * to build instances and call six comparison methods. Every call goes the same way: the instance
 * comes from stack slot 1 and the two operands from slots 2 and 3. The C# method then does the
 * comparison, and the wrapper pushes a leading true and then the result for Lua. Any exception
 * thrown on the way is caught and handed to error, so no exception reaches the native Lua caller.
 */
using System;
using SLua;

/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, because its members are reached
/// only through callbacks registered at run time and not through direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CompareValueBool : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback marks the static method as a callback the native Lua runtime can invoke,
    /// which ahead-of-time builds need for methods passed as LuaCSFunction.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        // Takes no arguments from the stack, so any extra values Lua passes to the constructor
        // call are never read.
        try
        {
            behaviac.CompareValueBool o = new behaviac.CompareValueBool();
            // The true goes on the stack before the object, so Lua receives two values in the
            // order true, new instance, which matches the count of 2 returned below.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            // Whatever error returns becomes the count of values Lua receives, so the failure path
            // reports its own stack result instead of the 2 used on success.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Equal(IntPtr l)
    {
        try
        {
            // Slot 1 holds the receiver for a call written obj:Equal(x, y) in Lua; if that slot
            // holds another type, the cast throws and the catch block routes the failure to error.
            behaviac.CompareValueBool self = (behaviac.CompareValueBool)checkSelf(l);
            bool a1;
            // Operands start at slot 2 because slot 1 is taken by the receiver; for
            // obj:Equal(true, false) slot 2 holds true and slot 3 holds false.
            checkType(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            // The comparison itself runs in behaviac.CompareValueBool; this wrapper only converts
            // the stack values and passes them in the order they were given.
            bool ret = self.Equal(a1, a2);
            // Same two-value layout as the constructor: true first, then the boolean result, so
            // obj:Equal(true, true) hands Lua the pair true and whatever Equal returned.
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int NotEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueBool self = (behaviac.CompareValueBool)checkSelf(l);
            bool a1;
            checkType(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            // Same stack layout as Equal; only the comparison method called on the instance
            // differs.
            bool ret = self.NotEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Greater(IntPtr l)
    {
        try
        {
            behaviac.CompareValueBool self = (behaviac.CompareValueBool)checkSelf(l);
            bool a1;
            checkType(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            // Argument order matters here, unlike Equal and NotEqual: obj:Greater(a, b) passes
            // slot 2 as the first operand, so swapping the Lua arguments asks the reverse
            // question.
            bool ret = self.Greater(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GreaterEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueBool self = (behaviac.CompareValueBool)checkSelf(l);
            bool a1;
            checkType(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            // Operands are read in slot order 2 then 3, so obj:GreaterEqual(x, y) calls
            // GreaterEqual(x, y) and not GreaterEqual(y, x).
            bool ret = self.GreaterEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Less(IntPtr l)
    {
        try
        {
            behaviac.CompareValueBool self = (behaviac.CompareValueBool)checkSelf(l);
            bool a1;
            checkType(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            // Less with the operands swapped is the same call as Greater, because both read slot 2
            // as the first operand and slot 3 as the second.
            bool ret = self.Less(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int LessEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueBool self = (behaviac.CompareValueBool)checkSelf(l);
            bool a1;
            checkType(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            bool ret = self.LessEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Builds the Lua-side type for CompareValueBool; it has to be called with a live Lua state
    /// before scripts can construct or use the type.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // Opens the table that the following addMember calls fill, so it has to come before them.
        getTypeTable(l, "behaviac.CompareValueBool");
        addMember(l, Equal);
        addMember(l, NotEqual);
        addMember(l, Greater);
        addMember(l, GreaterEqual);
        addMember(l, Less);
        addMember(l, LessEqual);
        // Comes last, after all members are added; it attaches the constructor and passes
        // ICompareValue<bool> as the second type, the interface the comparison class is registered
        // under.
        createTypeMetatable(l, constructor, typeof(behaviac.CompareValueBool), typeof(behaviac.ICompareValue<bool>));
    }
}

/// <summary>
/// Same binding pattern as the bool wrapper, but every operand is read and compared as sbyte, so
/// the values this wrapper handles lie in -128 to 127.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CompareValueByte : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Creates the instance with the parameterless constructor and returns it to Lua behind
            // the leading true.
            behaviac.CompareValueByte o = new behaviac.CompareValueByte();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Equal(IntPtr l)
    {
        try
        {
            behaviac.CompareValueByte self = (behaviac.CompareValueByte)checkSelf(l);
            // Operands are declared as sbyte, so checkType converts the Lua value at slot 2 to a
            // signed byte before it is compared.
            sbyte a1;
            checkType(l, 2, out a1);
            sbyte a2;
            checkType(l, 3, out a2);
            // For obj:Equal(-5, -5) both slots convert to sbyte -5 and the call becomes Equal(-5,
            // -5) on the instance.
            bool ret = self.Equal(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int NotEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueByte self = (behaviac.CompareValueByte)checkSelf(l);
            sbyte a1;
            checkType(l, 2, out a1);
            sbyte a2;
            checkType(l, 3, out a2);
            bool ret = self.NotEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Greater(IntPtr l)
    {
        try
        {
            behaviac.CompareValueByte self = (behaviac.CompareValueByte)checkSelf(l);
            sbyte a1;
            checkType(l, 2, out a1);
            sbyte a2;
            checkType(l, 3, out a2);
            // For obj:Greater(-5, 3) the call is Greater(-5, 3), with slot 2 as the left operand
            // and slot 3 as the right; the values are compared as signed bytes, not unsigned ones.
            bool ret = self.Greater(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GreaterEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueByte self = (behaviac.CompareValueByte)checkSelf(l);
            sbyte a1;
            checkType(l, 2, out a1);
            sbyte a2;
            checkType(l, 3, out a2);
            bool ret = self.GreaterEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Less(IntPtr l)
    {
        try
        {
            behaviac.CompareValueByte self = (behaviac.CompareValueByte)checkSelf(l);
            sbyte a1;
            checkType(l, 2, out a1);
            sbyte a2;
            checkType(l, 3, out a2);
            // Less(a1, a2) takes the operands in stack order, so obj:Less(3, -5) and obj:Less(-5,
            // 3) ask opposite questions.
            bool ret = self.Less(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int LessEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueByte self = (behaviac.CompareValueByte)checkSelf(l);
            sbyte a1;
            checkType(l, 2, out a1);
            sbyte a2;
            checkType(l, 3, out a2);
            bool ret = self.LessEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // The name given here is the one Lua scripts use to reach the type.
        getTypeTable(l, "behaviac.CompareValueByte");
        addMember(l, Equal);
        addMember(l, NotEqual);
        addMember(l, Greater);
        addMember(l, GreaterEqual);
        addMember(l, Less);
        addMember(l, LessEqual);
        // Registers the type under ICompareValue<sbyte>, consistent with the sbyte operands read
        // by every member above.
        createTypeMetatable(l, constructor, typeof(behaviac.CompareValueByte), typeof(behaviac.ICompareValue<sbyte>));
    }
}

/// <summary>
/// Same binding pattern again, with both operands read from the stack as char.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CompareValueChar : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // No constructor arguments are read, so every instance made from Lua starts the same
            // way.
            behaviac.CompareValueChar o = new behaviac.CompareValueChar();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Equal(IntPtr l)
    {
        try
        {
            behaviac.CompareValueChar self = (behaviac.CompareValueChar)checkSelf(l);
            char a1;
            // checkType converts the Lua value at slot 2 into a C# char before the comparison; a
            // failed conversion throws, and the catch sends it to error.
            checkType(l, 2, out a1);
            char a2;
            checkType(l, 3, out a2);
            bool ret = self.Equal(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int NotEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueChar self = (behaviac.CompareValueChar)checkSelf(l);
            char a1;
            checkType(l, 2, out a1);
            char a2;
            checkType(l, 3, out a2);
            bool ret = self.NotEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Greater(IntPtr l)
    {
        try
        {
            behaviac.CompareValueChar self = (behaviac.CompareValueChar)checkSelf(l);
            char a1;
            checkType(l, 2, out a1);
            char a2;
            checkType(l, 3, out a2);
            // Operands keep stack order, so obj:Greater(x, y) calls Greater(x, y) with x from slot
            // 2.
            bool ret = self.Greater(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GreaterEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueChar self = (behaviac.CompareValueChar)checkSelf(l);
            char a1;
            checkType(l, 2, out a1);
            char a2;
            checkType(l, 3, out a2);
            bool ret = self.GreaterEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Less(IntPtr l)
    {
        try
        {
            behaviac.CompareValueChar self = (behaviac.CompareValueChar)checkSelf(l);
            char a1;
            checkType(l, 2, out a1);
            char a2;
            checkType(l, 3, out a2);
            bool ret = self.Less(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int LessEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueChar self = (behaviac.CompareValueChar)checkSelf(l);
            char a1;
            checkType(l, 2, out a1);
            char a2;
            checkType(l, 3, out a2);
            // LessEqual receives the two converted chars in stack order, and its boolean result
            // follows the leading true.
            bool ret = self.LessEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // Must come before the addMember calls, which put the six comparison callbacks into the
        // table it opens.
        getTypeTable(l, "behaviac.CompareValueChar");
        addMember(l, Equal);
        addMember(l, NotEqual);
        addMember(l, Greater);
        addMember(l, GreaterEqual);
        addMember(l, Less);
        addMember(l, LessEqual);
        // Links the wrapper's constructor and registers the type under ICompareValue<char>.
        createTypeMetatable(l, constructor, typeof(behaviac.CompareValueChar), typeof(behaviac.ICompareValue<char>));
    }
}

/// <summary>
/// Same binding pattern for double operands, the one numeric type here that takes Lua numbers with
/// a fractional part without narrowing them to a smaller type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CompareValueDouble : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Creates the instance and returns it behind the leading true, the same as the other
            // three constructors.
            behaviac.CompareValueDouble o = new behaviac.CompareValueDouble();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Equal(IntPtr l)
    {
        try
        {
            behaviac.CompareValueDouble self = (behaviac.CompareValueDouble)checkSelf(l);
            double a1;
            // Both operands are read as double, so obj:Equal(0.5, 0.5) passes 0.5 and 0.5
            // unchanged to the instance.
            checkType(l, 2, out a1);
            double a2;
            checkType(l, 3, out a2);
            bool ret = self.Equal(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int NotEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueDouble self = (behaviac.CompareValueDouble)checkSelf(l);
            double a1;
            checkType(l, 2, out a1);
            double a2;
            checkType(l, 3, out a2);
            bool ret = self.NotEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Greater(IntPtr l)
    {
        try
        {
            behaviac.CompareValueDouble self = (behaviac.CompareValueDouble)checkSelf(l);
            double a1;
            checkType(l, 2, out a1);
            double a2;
            checkType(l, 3, out a2);
            // For obj:Greater(2.5, 1.0) the call is Greater(2.5, 1.0), with slot 2 on the left.
            bool ret = self.Greater(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GreaterEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueDouble self = (behaviac.CompareValueDouble)checkSelf(l);
            double a1;
            checkType(l, 2, out a1);
            double a2;
            checkType(l, 3, out a2);
            bool ret = self.GreaterEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Less(IntPtr l)
    {
        try
        {
            behaviac.CompareValueDouble self = (behaviac.CompareValueDouble)checkSelf(l);
            double a1;
            checkType(l, 2, out a1);
            double a2;
            checkType(l, 3, out a2);
            // Less(a1, a2) keeps stack order, so obj:Less(1.0, 2.5) compares 1.0 against 2.5.
            bool ret = self.Less(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int LessEqual(IntPtr l)
    {
        try
        {
            behaviac.CompareValueDouble self = (behaviac.CompareValueDouble)checkSelf(l);
            double a1;
            checkType(l, 2, out a1);
            double a2;
            checkType(l, 3, out a2);
            bool ret = self.LessEqual(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // The type table is opened under the name Lua scripts use to reach the type, before any
        // member is added.
        getTypeTable(l, "behaviac.CompareValueDouble");
        addMember(l, Equal);
        addMember(l, NotEqual);
        addMember(l, Greater);
        addMember(l, GreaterEqual);
        addMember(l, Less);
        addMember(l, LessEqual);
        // Comes last, after all six members are in the table; it attaches the constructor and
        // registers the type under ICompareValue<double>.
        createTypeMetatable(l, constructor, typeof(behaviac.CompareValueDouble), typeof(behaviac.ICompareValue<double>));
    }
}
