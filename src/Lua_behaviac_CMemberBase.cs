/*
 * Exposes behaviac.CMemberBase to Lua through SLua: each static wrapper reads its receiver and
 * arguments off the Lua stack, calls the matching CMemberBase member and pushes the outcome back.
 * Every wrapper follows one protocol: it pushes true first, then any result, and returns how many
 * values it pushed. A thrown exception becomes a Lua error instead. reg wires the wrappers into
 * the type table named "behaviac.CMemberBase", and it has to run before Lua code can construct or
 * call into the type.
 */
using System;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_CMemberBase : SLua.LuaObject {

	/// <summary>
	/// Preserve keeps Unity's code stripping from removing wrappers that are only reached through
	/// the delegates registered in reg. MonoPInvokeCallback marks them as callable from native Lua
	/// code under AOT compilation.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		// Arguments are read from stack slot 2 onward, so a name string in slot 2 and a
		// MemberMetaInfoAttribute in slot 3 produce a new CMemberBase.
		try {
			behaviac.CMemberBase o;
			string a1;
			// A slot that fails conversion raises an exception, which the catch below turns into a
			// Lua error rather than returning a half-built object.
			SLua.LuaObject.checkType(l,2,out a1);
			behaviac.MemberMetaInfoAttribute a2;
			SLua.LuaObject.checkType<behaviac.MemberMetaInfoAttribute>(l,3,out a2);
			o=new behaviac.CMemberBase(a1,a2);
			// The leading true tells the Lua side that the call succeeded, and the returned 2
			// counts both the flag and the new object.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// error reports the exception to Lua, and its return value is passed straight back as
			// the result count.
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int ISSTATIC(System.IntPtr l) {
		try {
			// checkSelf takes the receiver from stack slot 1, so Lua must call this with method
			// syntax; the cast throws for any object that is not a CMemberBase, and that exception
			// is also reported through the catch.
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			var ret=self.ISSTATIC();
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
	static public int GetRange(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			var ret=self.GetRange();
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
	static public int GetId(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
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
	static public int GetClassNameString(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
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
	static public int GetTypeId(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			var ret=self.GetTypeId();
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
	static public int Load(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			behaviac.Agent a1;
			SLua.LuaObject.checkType<behaviac.Agent>(l,2,out a1);
			behaviac.ISerializableNode a2;
			SLua.LuaObject.checkType<behaviac.ISerializableNode>(l,3,out a2);
			// Load and Save both take an Agent in slot 2 and a serializable node in slot 3 and
			// return nothing, so their wrappers push only the success flag and return 1.
			self.Load(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int Save(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			behaviac.Agent a1;
			SLua.LuaObject.checkType<behaviac.Agent>(l,2,out a1);
			behaviac.ISerializableNode a2;
			SLua.LuaObject.checkType<behaviac.ISerializableNode>(l,3,out a2);
			self.Save(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int Get(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			object a1;
			// The target is read as a plain object, so no narrower type is enforced at this layer.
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
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			object a1;
			// Slot 2 is the target and slot 3 the new value, and both are passed through as
			// object.
			SLua.LuaObject.checkType<object>(l,2,out a1);
			object a2;
			SLua.LuaObject.checkType<object>(l,3,out a2);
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
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// Property reads push the value directly. reg gives MemberType no setter, so it is
			// read-only from Lua.
			SLua.LuaObject.pushValue(l,self.MemberType);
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
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int get_InstanceName(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.InstanceName);
			return 2;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	static public int set_InstanceName(System.IntPtr l) {
		try {
			behaviac.CMemberBase self=(behaviac.CMemberBase)SLua.LuaObject.checkSelf(l);
			string v;
			// The new value comes from slot 2 because slot 1 holds the receiver; reg wires this up
			// as the InstanceName setter.
			SLua.LuaObject.checkType(l,2,out v);
			self.InstanceName=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill, and
		// createTypeMetatable finishes it by attaching the constructor, so it has to stay the last
		// call.
		SLua.LuaObject.getTypeTable(l,"behaviac.CMemberBase");
		SLua.LuaObject.addMember(l,ISSTATIC);
		SLua.LuaObject.addMember(l,GetRange);
		SLua.LuaObject.addMember(l,GetId);
		SLua.LuaObject.addMember(l,GetClassNameString);
		SLua.LuaObject.addMember(l,GetTypeId);
		SLua.LuaObject.addMember(l,Load);
		SLua.LuaObject.addMember(l,Save);
		SLua.LuaObject.addMember(l,Get);
		SLua.LuaObject.addMember(l,Set);
		// For property entries the getter and setter are given separately. A null setter leaves
		// the property without a Lua setter, and the final true registers it as an instance
		// member.
		SLua.LuaObject.addMember(l,"MemberType",get_MemberType,null,true);
		SLua.LuaObject.addMember(l,"Name",get_Name,null,true);
		SLua.LuaObject.addMember(l,"InstanceName",get_InstanceName,set_InstanceName,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.CMemberBase));
	}
}
