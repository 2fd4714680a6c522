/*
 * Exposes behaviac.Packet to Lua through SLua. reg builds the type's Lua table and metatable. Each
 * static callback reads its arguments from the Lua stack, calls the matching Packet member, and
 * pushes true followed by any result. The int a callback returns is how many values it left on the
 * stack: 2 for a success that carries a value, 1 for one that does not. Any exception is caught
 * and handed to error(l,e), so it is reported to Lua rather than escaping into native code.
 */
using SLua;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Packet : LuaObject {
	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
		try {
			// argc includes stack index 1, which holds the receiver of the call, because user
			// arguments are read from index 2. So 1 means no Lua arguments, and 3 means a byte at
			// index 2 and a ulong at index 3.
			int argc = LuaDLL.lua_gettop(l);
			behaviac.Packet o;
			if(argc==1){
				o=new behaviac.Packet();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==3){
				byte a1;
				checkType(l,2,out a1);
				ulong a2;
				checkType(l,3,out a2);
				o=new behaviac.Packet(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
		}
		catch(Exception e) {
			return error(l,e);
		}
		// This is reached for any other argument count, such as 2 or 4, because no overload is
		// matched and nothing was pushed.
		return error(l,"New object failed.");
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			byte a1;
			checkType(l,2,out a1);
			System.UInt64 a2;
			// The second argument is read as UInt64, the same type as the ulong in the
			// two-argument constructor branch.
			checkType(l,3,out a2);
			self.Init(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CalcPacketSize(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			System.Int32 v=self.CalcPacketSize();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetData(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetData(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			System.Byte[] v=self.GetData();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PrepareToSend(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			System.Int32 v=self.PrepareToSend();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_seq(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.seq);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_seq(IntPtr l) {
		try {
			behaviac.Packet self=(behaviac.Packet)checkSelf(l);
			behaviac.Atomic32 v;
			// The Atomic32 is read with checkValueType instead of checkType, which is the SLua
			// path for value-type arguments.
			checkValueType(l,2,out v);
			self.seq=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Packet");
		addMember(l,Init);
		addMember(l,CalcPacketSize);
		addMember(l,SetData);
		addMember(l,GetData);
		addMember(l,PrepareToSend);
		// seq is registered with both a getter and a setter, so Lua can read and assign it. The
		// trailing true registers it as an instance member.
		addMember(l,"seq",get_seq,set_seq,true);

		// createTypeMetatable completes the table opened by getTypeTable and attaches constructor,
		// so getTypeTable must come first and this call last, with the members added in between.
		createTypeMetatable(l,constructor, typeof(behaviac.Packet));
	}
}
