/*
 * Makes behaviac.Agent.StructConverter usable from Lua, forwarding CanConvertFrom, ConvertFrom and
 * ConvertTo with their System.ComponentModel argument lists unchanged. Each wrapper reads self
 * from slot 1 and the arguments in declared order from slot 2 onward. It pushes true plus the
 * call's result and passes exceptions to error.
 */
using System;
using System.ComponentModel;
using SLua;
using UnityEngine.Scripting;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Agent_StructConverter : LuaObject {
	public Lua_behaviac_Agent_StructConverter() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.Agent.StructConverter o;
			o=new behaviac.Agent.StructConverter();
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
	static public int CanConvertFrom(IntPtr l) {
		try {
			behaviac.Agent.StructConverter self=(behaviac.Agent.StructConverter)checkSelf(l);
			System.ComponentModel.ITypeDescriptorContext a1;
			// The descriptor context is in slot 2 and the source Type in slot 3.
			checkType(l,2,out a1);
			System.Type a2;
			checkType(l,3,out a2);
			var ret=self.CanConvertFrom(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ConvertFrom(IntPtr l) {
		try {
			behaviac.Agent.StructConverter self=(behaviac.Agent.StructConverter)checkSelf(l);
			System.ComponentModel.ITypeDescriptorContext a1;
			checkType(l,2,out a1);
			System.Globalization.CultureInfo a2;
			checkType(l,3,out a2);
			System.Object a3;
			// The value to convert is read as a plain Object from slot 4, after the culture in
			// slot 3, so no particular Lua type is required here.
			checkType<System.Object>(l,4,out a3);
			var ret=self.ConvertFrom(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ConvertTo(IntPtr l) {
		try {
			behaviac.Agent.StructConverter self=(behaviac.Agent.StructConverter)checkSelf(l);
			System.ComponentModel.ITypeDescriptorContext a1;
			checkType(l,2,out a1);
			System.Globalization.CultureInfo a2;
			checkType(l,3,out a2);
			System.Object a3;
			checkType<System.Object>(l,4,out a3);
			System.Type a4;
			// ConvertTo takes one more argument than ConvertFrom: the destination Type in slot 5.
			checkType(l,5,out a4);
			var ret=self.ConvertTo(a1,a2,a3,a4);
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
		getTypeTable(l,"behaviac.Agent.StructConverter");
		addMember(l,CanConvertFrom);
		addMember(l,ConvertFrom);
		addMember(l,ConvertTo);
		// TypeConverter is given as the base type, so this registration is linked to
		// TypeConverter's as its parent.
		createTypeMetatable(l,constructor, typeof(behaviac.Agent.StructConverter),typeof(System.ComponentModel.TypeConverter));
	}
}
