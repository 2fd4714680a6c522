/*
 * Exposes behaviac.CMethodBase to Lua through SLua with the same push-true-then-result protocol: a
 * constructor, three instance calls and a getter-only Name property, all registered by reg under
 * the table name "behaviac.CMethodBase".
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CMethodBase : SLua.LuaObject {

	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.CMethodBase o;
			System.Reflection.MethodBase a1;
			// The constructor takes a reflected MethodBase in slot 2, its MethodMetaInfoAttribute
			// in slot 3 and a string in slot 4. A wrong type in any slot aborts construction
			// through the catch.
			SLua.LuaObject.checkType<System.Reflection.MethodBase>(l,2,out a1);
			behaviac.MethodMetaInfoAttribute a2;
			SLua.LuaObject.checkType<behaviac.MethodMetaInfoAttribute>(l,3,out a2);
			string a3;
			SLua.LuaObject.checkType(l,4,out a3);
			o=new behaviac.CMethodBase(a1,a2,a3);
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
	static public int GetId(System.IntPtr l) {
		try {
			behaviac.CMethodBase self=(behaviac.CMethodBase)SLua.LuaObject.checkSelf(l);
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
	static public int IsNamedEvent(System.IntPtr l) {
		try {
			behaviac.CMethodBase self=(behaviac.CMethodBase)SLua.LuaObject.checkSelf(l);
			var ret=self.IsNamedEvent();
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
	static public int clone(System.IntPtr l) {
		try {
			behaviac.CMethodBase self=(behaviac.CMethodBase)SLua.LuaObject.checkSelf(l);
			// The wrapper pushes whatever CMethodBase.clone returns and adds no copying of its
			// own.
			var ret=self.clone();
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
	static public int get_Name(System.IntPtr l) {
		try {
			behaviac.CMethodBase self=(behaviac.CMethodBase)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"behaviac.CMethodBase");
		SLua.LuaObject.addMember(l,GetId);
		SLua.LuaObject.addMember(l,IsNamedEvent);
		SLua.LuaObject.addMember(l,clone);
		// Name is registered with a getter only, so Lua has no setter for it.
		SLua.LuaObject.addMember(l,"Name",get_Name,null,true);
		// Unlike the CProperyInfo binding, no parent type is passed to createTypeMetatable here.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CMethodBase));
	}
}
