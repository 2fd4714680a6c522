/*
 * Exposes behaviac.Property to Lua scripts. The constructor builds a Property from a CMemberBase
 * and a boolean. Scripts can call the instance methods GetRange and clone and the static Cleanup.
 * Eight properties are exposed; six are writable, while VariableId and PropertyType are read-only
 * because reg passes no setter for them. Each callback reads self from slot 1 if it works on an
 * instance, reads further arguments from slot 2 onward, pushes true and then any result, and
 * returns the number of values pushed; error(l,e) turns exceptions into Lua errors.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Property : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Property o;
			behaviac.CMemberBase a1;
			// Slot 1 is not read here. The member and the boolean come from slots 2 and 3.
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			o=new behaviac.Property(a1,a2);
			pushValue(l,true);
			// On success this returns two values: the status flag and the new Property.
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetRange(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			// GetRange takes no arguments, so only self is read, and its result is pushed as
			// returned.
			var ret=self.GetRange();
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
	static public int clone(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			// Whatever clone returns is passed to Lua, and this binding makes no further copy.
			var ret=self.clone();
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
	static public int Cleanup_s(IntPtr l) {
		try {
			// The static Cleanup is called without checkSelf, so no instance or stack argument is
			// needed.
			behaviac.Property.Cleanup();
			pushValue(l,true);
			// Only the status flag is pushed, so the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_BindingProperty(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.BindingProperty);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_BindingProperty(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			behaviac.IProperty v;
			// The value must convert to the IProperty interface, which is wider than the concrete
			// Property type this class wraps.
			checkType(l,2,out v);
			self.BindingProperty=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Name(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Name(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			System.String v;
			// Argument 2 is read as System.String. The InstanceName and NativeTypeName setters
			// follow the same pattern.
			checkType(l,2,out v);
			self.Name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_InstanceName(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.InstanceName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_InstanceName(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.InstanceName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_VariableId(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			// VariableId has a getter only; reg registers null as its setter.
			pushValue(l,self.VariableId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsStatic(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsStatic);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_IsStatic(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// IsStatic and IsLocal below both take a Lua boolean from slot 2.
			self.IsStatic=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsLocal(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsLocal);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_IsLocal(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsLocal=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_PropertyType(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			// PropertyType is read-only from Lua in the same way as VariableId.
			pushValue(l,self.PropertyType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_NativeTypeName(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.NativeTypeName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_NativeTypeName(IntPtr l) {
		try {
			behaviac.Property self=(behaviac.Property)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.NativeTypeName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	 static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Property");
		addMember(l,GetRange);
		addMember(l,clone);
		addMember(l,Cleanup_s);
		addMember(l,"BindingProperty",get_BindingProperty,set_BindingProperty,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"InstanceName",get_InstanceName,set_InstanceName,true);
		// With a null setter there is no C# binding for Lua assignments to VariableId.
		// PropertyType below is handled the same way.
		addMember(l,"VariableId",get_VariableId,null,true);
		addMember(l,"IsStatic",get_IsStatic,set_IsStatic,true);
		addMember(l,"IsLocal",get_IsLocal,set_IsLocal,true);
		addMember(l,"PropertyType",get_PropertyType,null,true);
		addMember(l,"NativeTypeName",get_NativeTypeName,set_NativeTypeName,true);
		// Unlike the two Precondition bindings, no base type is passed when this metatable is
		// created.
		createTypeMetatable(l,constructor, typeof(behaviac.Property));
	}
}
