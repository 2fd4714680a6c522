/*
 * Exposes behaviac.CTextNode to Lua: a constructor taking one string from slot 2 and a setAttr
 * method. reg registers both under the table name "behaviac.CTextNode" and passes no parent type.
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CTextNode : SLua.LuaObject {

	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.CTextNode o;
			string a1;
			SLua.LuaObject.checkType(l,2,out a1);
			o=new behaviac.CTextNode(a1);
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
	static public int setAttr(System.IntPtr l) {
		try {
			behaviac.CTextNode self=(behaviac.CTextNode)SLua.LuaObject.checkSelf(l);
			string a1;
			// setAttr takes two strings from slots 2 and 3, after the receiver in slot 1, and
			// returns nothing, so the wrapper pushes only the success flag and returns 1.
			SLua.LuaObject.checkType(l,2,out a1);
			string a2;
			SLua.LuaObject.checkType(l,3,out a2);
			self.setAttr(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"behaviac.CTextNode");
		SLua.LuaObject.addMember(l,setAttr);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CTextNode));
	}
}
