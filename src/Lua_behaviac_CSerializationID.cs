/*
 * Lets Lua create a behaviac.CSerializationID from a single string in stack slot 2, pushing true
 * and the new value. reg registers no other members and gives System.ValueType as the parent type.
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CSerializationID : SLua.LuaObject {

	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.CSerializationID o;
			string a1;
			SLua.LuaObject.checkType(l,2,out a1);
			o=new behaviac.CSerializationID(a1);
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
		SLua.LuaObject.getTypeTable(l,"behaviac.CSerializationID");
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CSerializationID),typeof(System.ValueType));
	}
}
