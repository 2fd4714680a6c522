/*
 * Binds the struct behaviac.CStringID to Lua: construction from a string, SetId, GetId, and the
 * equality and inequality operators. Because the type is a struct, every wrapper reads the
 * Lua-side value with checkValueType, which gives a copy rather than a shared reference, and any
 * change has to be written back explicitly.
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CStringID : SLua.LuaObject {

	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.CStringID o;
			string a1;
			SLua.LuaObject.checkType(l,2,out a1);
			o=new behaviac.CStringID(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int SetId(System.IntPtr l) {
		try {
			behaviac.CStringID self;
			// checkValueType yields a copy of the struct held in slot 1, so SetId on its own would
			// change only that local copy.
			SLua.LuaObject.checkValueType<behaviac.CStringID>(l,1,out self);
			string a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.SetId(a1);
			SLua.LuaObject.pushValue(l,true);
			// setBack writes the changed copy back into slot 1, which makes the new id visible to
			// Lua. Without this call the Lua value would keep its old id.
			SLua.LuaObject.setBack(l,self);
			return 1;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int GetId(System.IntPtr l) {
		try {
			behaviac.CStringID self;
			SLua.LuaObject.checkValueType<behaviac.CStringID>(l,1,out self);
			var ret=self.GetId();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int op_Equality(System.IntPtr l) {
		try {
			behaviac.CStringID a1;
			SLua.LuaObject.checkValueType<behaviac.CStringID>(l,1,out a1);
			behaviac.CStringID a2;
			SLua.LuaObject.checkValueType<behaviac.CStringID>(l,2,out a2);
			// Both operands are read by value from slots 1 and 2, and the comparison uses
			// CStringID's == operator on those two copies.
			var ret=a1==a2;
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int op_Inequality(System.IntPtr l) {
		try {
			behaviac.CStringID a1;
			SLua.LuaObject.checkValueType<behaviac.CStringID>(l,1,out a1);
			behaviac.CStringID a2;
			SLua.LuaObject.checkValueType<behaviac.CStringID>(l,2,out a2);
			var ret=a1!=a2;
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"behaviac.CStringID");
		SLua.LuaObject.addMember(l,SetId);
		SLua.LuaObject.addMember(l,GetId);
		SLua.LuaObject.addMember(l,op_Equality);
		SLua.LuaObject.addMember(l,op_Inequality);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CStringID),typeof(System.ValueType));
	}
}
