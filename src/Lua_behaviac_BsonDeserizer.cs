/*
 * Lets Lua scripts drive a behaviac.BsonDeserizer instance. Each static function receives the Lua
 * state, takes the receiver from stack slot 1 with checkSelf and any argument from slot 2, then
 * calls the instance method of the same name. It replies with a true status flag followed by the
 * result, if there is one, and exceptions are turned into Lua errors through error. reg fills the
 * type table with these functions and hooks constructor into the metatable. The wrappers keep no
 * state, so the allowed call order is whatever the deserializer itself accepts.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using Lua = SLua.Lua;
[Preserve]
public class Lua_behaviac_BsonDeserizer : LuaObject {
	public Lua_behaviac_BsonDeserizer()
  {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.BsonDeserizer o=new behaviac.BsonDeserizer();
			// The leading true is the success flag the Lua side checks, and return 2 tells Lua how
			// many values were pushed: the flag plus the new object.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception, from construction or from argument checks, becomes a Lua error result
			// instead of leaving the callback.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Init(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			byte[] a1;
			// The byte buffer comes from argument slot 2, because slot 1 holds the receiver.
			checkArray(l,2,out a1);
			var ret=self.Init(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OpenDocument(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.OpenDocument();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CloseDocument(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.CloseDocument(a1);
			pushValue(l,true);
			// Only the status flag is pushed because CloseDocument returns nothing, so the count
			// is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadType(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.ReadType();
			pushValue(l,true);
			// The enum goes to Lua as its integer value, which scripts compare against the numbers
			// registered for behaviac.BsonDeserizer.BsonTypes.
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadInt32(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.ReadInt32();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadUInt16(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.ReadUInt16();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadFloat(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.ReadFloat();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadBool(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.ReadBool();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadString(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.ReadString();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int eod(IntPtr l) {
		try {
			behaviac.BsonDeserizer self=(behaviac.BsonDeserizer)checkSelf(l);
			var ret=self.eod();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.BsonDeserizer");
		addMember(l,Init);
		addMember(l,OpenDocument);
		addMember(l,CloseDocument);
		addMember(l,ReadType);
		addMember(l,ReadInt32);
		addMember(l,ReadUInt16);
		addMember(l,ReadFloat);
		addMember(l,ReadBool);
		addMember(l,ReadString);
		addMember(l,eod);
		// This is called last, after all ten members are added, and it binds constructor and the
		// C# type to the table.
		createTypeMetatable(l,constructor, typeof(behaviac.BsonDeserizer));
	}
}
