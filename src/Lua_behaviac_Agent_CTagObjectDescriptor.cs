/*
 * Makes behaviac.Agent.CTagObjectDescriptor usable from Lua through SLua. reg builds a type table
 * under the class's dotted name, attaches four method wrappers and six field accessors, then
 * closes it with a metatable whose constructor is the constructor wrapper. Each wrapper gets the
 * target object from stack slot 1 with checkSelf and reads its arguments from slot 2 onward. It
 * calls the C# member, pushes true followed by any result, and returns how many values it pushed.
 * Exceptions are caught and passed to error, so a failed call reaches Lua as an error result
 * instead of unwinding through native code.
 */
using System;
using SLua;
using System.Collections.Generic;
using UnityEngine.Scripting;
/// <summary>
/// Preserve stops Unity's managed code stripping from removing this wrapper; every registered
/// member carries the same attribute.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Agent_CTagObjectDescriptor : LuaObject {
	public Lua_behaviac_Agent_CTagObjectDescriptor() {
	}
	/// <summary>
	/// MonoPInvokeCallback lets the method be handed to native Lua as a LuaCSFunction under AOT
	/// compilation; every entry point below uses it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor o;
			// No Lua arguments are read: the descriptor always comes from the parameterless
			// constructor, and two values are returned, the flag and the new object.
			o=new behaviac.Agent.CTagObjectDescriptor();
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
	static public int Load(IntPtr l) {
		try {
			// The receiver must be a CTagObjectDescriptor; if slot 1 holds another object, the
			// cast throws and the catch turns that into a Lua error.
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			behaviac.Agent a1;
			// The argument order is the agent in slot 2, then the serializable node in slot 3.
			checkType<behaviac.Agent>(l,2,out a1);
			behaviac.ISerializableNode a2;
			checkType<behaviac.ISerializableNode>(l,3,out a2);
			self.Load(a1,a2);
			// Load returns nothing, so only the success flag is pushed and the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Save(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			behaviac.Agent a1;
			// Save takes the same slots as Load: the agent in slot 2 and the node in slot 3.
			checkType<behaviac.Agent>(l,2,out a1);
			behaviac.ISerializableNode a2;
			checkType<behaviac.ISerializableNode>(l,3,out a2);
			self.Save(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetMember(IntPtr l) {
		try {
			// count is the number of values on the stack, self included, and matchType uses it to
			// check the type of slot 2.
			int count=LuaDLL.lua_gettop(l);
			// The uint overload is tested before the string one, so desc:GetMember(5) takes this
			// branch and desc:GetMember("x") takes the next.
			if(matchType(l,count,2,typeof(uint))){
				behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
				uint a1;
				checkType(l,2,out a1);
				var ret=self.GetMember(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,count,2,typeof(string))){
				behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.GetMember(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// When slot 2 is neither a uint nor a string, for example a table or nil, nothing is
			// thrown. Lua receives false and a message, so callers must check the first result.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PushBackMember_s(IntPtr l) {
		try {
			List<behaviac.CMemberBase> a1;
			// This wraps a static method, so there is no self. The list comes from slot 1 and the
			// member from slot 2, one slot earlier than in the instance wrappers.
			checkType(l,1,out a1);
			behaviac.CMemberBase a2;
			checkType<behaviac.CMemberBase>(l,2,out a2);
			behaviac.Agent.CTagObjectDescriptor.PushBackMember(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Each field getter pushes true and the current field value and returns 2. Each setter reads
	/// the new value from slot 2, assigns it and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ms_members(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ms_members);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ms_members(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			System.Collections.Generic.List<behaviac.CMemberBase> v;
			checkType(l,2,out v);
			// The whole list reference is replaced by the one passed from Lua. Nothing here
			// rejects null or keeps the old entries.
			self.ms_members=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ms_methods(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ms_methods);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ms_methods(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			System.Collections.Generic.List<behaviac.CMethodBase> v;
			checkType(l,2,out v);
			// ms_methods is a List<CMethodBase>, while ms_members holds CMemberBase.
			self.ms_methods=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_type(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_type(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			System.Type v;
			// The value in slot 2 must convert to a System.Type.
			checkType(l,2,out v);
			self.type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_displayName(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.displayName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_displayName(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.displayName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_desc(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.desc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_desc(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.desc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_parent(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_parent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_parent(IntPtr l) {
		try {
			behaviac.Agent.CTagObjectDescriptor self=(behaviac.Agent.CTagObjectDescriptor)checkSelf(l);
			behaviac.Agent.CTagObjectDescriptor v;
			// The new parent must itself be a CTagObjectDescriptor.
			checkType(l,2,out v);
			self.m_parent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table for this dotted name. createTypeMetatable finishes the
		// registration, so it comes after all the addMember calls.
		getTypeTable(l,"behaviac.Agent.CTagObjectDescriptor");
		// Method wrappers are registered by delegate, so their Lua names come from the wrapper
		// method names.
		addMember(l,Load);
		addMember(l,Save);
		addMember(l,GetMember);
		addMember(l,PushBackMember_s);
		// Field entries pass a getter, a setter and true, the flag that marks them as instance
		// members.
		addMember(l,"ms_members",get_ms_members,set_ms_members,true);
		addMember(l,"ms_methods",get_ms_methods,set_ms_methods,true);
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"displayName",get_displayName,set_displayName,true);
		addMember(l,"desc",get_desc,set_desc,true);
		addMember(l,"m_parent",get_m_parent,set_m_parent,true);
		// No base type is passed here, unlike the StructConverter, And and Assignment
		// registrations, which each name one.
		createTypeMetatable(l,constructor, typeof(behaviac.Agent.CTagObjectDescriptor));
	}
}
