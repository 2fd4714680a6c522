/*
 * Exposes behaviac.CAgentStaticMethodVoid to Lua via SLua, using the same pattern: read self and
 * arguments from stack slots, call the C# method, then push true plus any result. Only Load, Run
 * and SetTaskParams are registered here. reg passes CAgentMethodVoidBase as the parent type, so
 * the remaining members are reached through that base class's registration.
 */
using System;
using UnityEngine.Scripting;
using SLua;

[Preserve]
public class Lua_behaviac_CAgentStaticMethodVoid : LuaObject
{
    static LuaCSFunction s_constFunctionPointer = null;
    static LuaCSFunction s_Loadstr = null;
    static LuaCSFunction s_Runstr = null;
    static LuaCSFunction s_SetTaskParamsstr = null;

    public Lua_behaviac_CAgentStaticMethodVoid()
    {
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            behaviac.CAgentStaticMethodVoid o;
            // A Lua value in slot 2 that matches FunctionPointer is converted by checkDelegate and
            // wrapped in a new instance. This test comes first so a function argument is never
            // tried as an existing instance.
            if (matchType(l, argc, 2, typeof(behaviac.CAgentStaticMethodVoid.FunctionPointer)))
            {
                behaviac.CAgentStaticMethodVoid.FunctionPointer a1;
                LuaDelegation.checkDelegate(l, 2, out a1);
                o = new behaviac.CAgentStaticMethodVoid(a1);
                pushValue(l, true);
                pushValue(l, o);
                return 2;
            }
            else if (matchType(l, argc, 2, typeof(behaviac.CAgentStaticMethodVoid)))
            {
                behaviac.CAgentStaticMethodVoid a1;
                checkType<behaviac.CAgentStaticMethodVoid>(l, 2, out a1);
                o = new behaviac.CAgentStaticMethodVoid(a1);
                pushValue(l, true);
                pushValue(l, o);
                return 2;
            }
            // No parameterless form is handled, so a call with no arguments, or with an argument
            // of any other type, ends here.
            return error(l, "New object failed.");
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Load(IntPtr l)
    {
        try
        {
            behaviac.CAgentStaticMethodVoid self = (behaviac.CAgentStaticMethodVoid)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.String[] a2;
            checkArray(l, 3, out a2);
            self.Load(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Run(IntPtr l)
    {
        try
        {
            behaviac.CAgentStaticMethodVoid self = (behaviac.CAgentStaticMethodVoid)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l, 2, out a1);
            self.Run(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetTaskParams(IntPtr l)
    {
        try
        {
            behaviac.CAgentStaticMethodVoid self = (behaviac.CAgentStaticMethodVoid)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l, 2, out a1);
            behaviac.BehaviorTreeTask a2;
            checkType<behaviac.BehaviorTreeTask>(l, 3, out a2);
            self.SetTaskParams(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "behaviac.CAgentStaticMethodVoid");
        addMember(l, Load);
        addMember(l, Run);
        addMember(l, SetTaskParams);
        // The extra base-type argument links this type to the CAgentMethodVoidBase registration,
        // so inherited members resolve from Lua.
        createTypeMetatable(l, constructor, typeof(behaviac.CAgentStaticMethodVoid),typeof(behaviac.CAgentMethodVoidBase));
    }
}
