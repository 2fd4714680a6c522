/*
 * Binds behaviac.CProperyInfo, which is built from a reflected PropertyInfo and a metadata
 * attribute, to Lua through SLua. Its own table holds GetClassNameString, Get, Set and MemberType.
 * reg names CMemberBase as the parent type, so members not listed here are looked up through the
 * CMemberBase binding.
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CProperyInfo : SLua.LuaObject {

	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.CProperyInfo o;
			System.Reflection.PropertyInfo a1;
			// Slot 2 must hold a System.Reflection.PropertyInfo and slot 3 a
			// MemberMetaInfoAttribute; swapping them fails the type check and raises a Lua error.
			SLua.LuaObject.checkType<System.Reflection.PropertyInfo>(l,2,out a1);
			behaviac.MemberMetaInfoAttribute a2;
			SLua.LuaObject.checkType<behaviac.MemberMetaInfoAttribute>(l,3,out a2);
			o=new behaviac.CProperyInfo(a1,a2);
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
	static public int GetClassNameString(System.IntPtr l) {
		try {
			behaviac.CProperyInfo self=(behaviac.CProperyInfo)SLua.LuaObject.checkSelf(l);
			var ret=self.GetClassNameString();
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
	static public int Get(System.IntPtr l) {
		try {
			// The receiver is cast to CProperyInfo, so this entry works only on CProperyInfo
			// instances, and a CMemberBase of another kind fails the cast.
			behaviac.CProperyInfo self=(behaviac.CProperyInfo)SLua.LuaObject.checkSelf(l);
			object a1;
			SLua.LuaObject.checkType<object>(l,2,out a1);
			var ret=self.Get(a1);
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
	static public int Set(System.IntPtr l) {
		try {
			behaviac.CProperyInfo self=(behaviac.CProperyInfo)SLua.LuaObject.checkSelf(l);
			object a1;
			SLua.LuaObject.checkType<object>(l,2,out a1);
			object a2;
			SLua.LuaObject.checkType<object>(l,3,out a2);
			// Set returns nothing, so only the success flag is pushed and the count is 1.
			self.Set(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int get_MemberType(System.IntPtr l) {
		try {
			behaviac.CProperyInfo self=(behaviac.CProperyInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.MemberType);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"behaviac.CProperyInfo");
		SLua.LuaObject.addMember(l,GetClassNameString);
		SLua.LuaObject.addMember(l,Get);
		SLua.LuaObject.addMember(l,Set);
		SLua.LuaObject.addMember(l,"MemberType",get_MemberType,null,true);
		// The extra typeof(behaviac.CMemberBase) argument records the parent type, which lets
		// members such as Name or GetId that are bound only on CMemberBase be reached from a
		// CProperyInfo.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CProperyInfo), typeof(behaviac.CMemberBase));
	}
}
