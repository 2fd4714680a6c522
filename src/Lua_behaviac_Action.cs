/*
 * Exposes behaviac.Action to Lua with BehaviorNode as its base type, a constructor, and wrappers
 * for IsValid and Execute. Each wrapper reads self and its arguments from the Lua stack, calls the
 * method, and pushes true followed by the result; any exception goes to error.
 */
using System;

using SLua;
using Debug = UnityEngine.Debug;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Action : LuaObject {
	public Lua_behaviac_Action()
	{
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Action");
		addMember(l,IsValid);
		addMember(l,Execute);
		createTypeMetatable(l,constructor, typeof(behaviac.Action),typeof(behaviac.BehaviorNode));
	}

	// behaviac.Action

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Action o;
			o=new behaviac.Action();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsValid(IntPtr l)
	{
		try {
			behaviac.Action self = (behaviac.Action)checkSelf(l);
			behaviac.Agent a1;
			// The generic checkType reads the agent at slot 2 and the task at slot 3 as the named
			// types.
			checkType<behaviac.Agent>(l, 2, out a1);
			behaviac.BehaviorTask a2;
			checkType<behaviac.BehaviorTask>(l, 3, out a2);
			System.Boolean ret = self.IsValid(a1, a2);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Execute(IntPtr l)
	{
		try {
			behaviac.Action self = (behaviac.Action)checkSelf(l);
			behaviac.Agent a1;
			checkType<behaviac.Agent>(l, 2, out a1);
			behaviac.EBTStatus a2;
			// The status enum is read with checkEnum, and the returned status is pushed back as
			// its int value via pushEnum.
			checkEnum(l, 3, out a2);
			behaviac.EBTStatus ret = self.Execute(a1, a2);
			pushValue(l, true);
			pushEnum(l, (int)ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
}
