/*
 * Exposes behaviac.DecoratorWeight to Lua: a constructor and one instance query. Each callback
 * pushes true and then its result, and returns how many values it pushed. A caught exception is
 * passed to error instead. reg must run on a Lua state before scripts can use these callbacks.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_DecoratorWeight : LuaObject {
	static LuaCSFunction _constructor = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.DecoratorWeight o = new behaviac.DecoratorWeight();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _IsManagingChildrenAsSubTrees = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsManagingChildrenAsSubTrees(IntPtr l) {
		try {
			behaviac.DecoratorWeight self=(behaviac.DecoratorWeight)checkSelf(l);
			System.Boolean ret=self.IsManagingChildrenAsSubTrees();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.DecoratorWeight");
		addMember(l,IsManagingChildrenAsSubTrees);
		// The metatable is tied to behaviac.DecoratorNode, given as the last argument, as this
		// type's base.
		createTypeMetatable(l,constructor, typeof(behaviac.DecoratorWeight),typeof(behaviac.DecoratorNode));
	}
}
