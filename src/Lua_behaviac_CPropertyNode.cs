/*
 * Lets Lua construct a behaviac.CPropertyNode from an Agent in slot 2 and a string in slot 3,
 * pushing true and the new value. The type exposes no other members, and reg registers it with
 * System.ValueType as its parent type.
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CPropertyNode : SLua.LuaObject {

	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.CPropertyNode o;
			behaviac.Agent a1;
			SLua.LuaObject.checkType<behaviac.Agent>(l,2,out a1);
			string a2;
			SLua.LuaObject.checkType(l,3,out a2);
			o=new behaviac.CPropertyNode(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"behaviac.CPropertyNode");
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CPropertyNode),typeof(System.ValueType));
	}
}
