/*
 * Binds behaviac.PacketBuffer for Lua in the SLua wrapper pattern: a constructor that takes a
 * ConnectorInterface, three instance methods, and read-write access to the m_free field. Each
 * callback fetches self from the stack and forwards the call to the PacketBuffer. It then pushes a
 * success flag before any result. Exceptions are converted into Lua errors by error(l,e).
 */
using SLua;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_PacketBuffer : LuaObject {
	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
		try {
			behaviac.PacketBuffer o;
			behaviac.ConnectorInterface a1;
			// There is no argument-count check here. The ConnectorInterface is always read from
			// index 2, however many arguments the Lua call passed.
			checkType(l,2,out a1);
			o=new behaviac.PacketBuffer(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddPacket(IntPtr l) {
		try {
			behaviac.PacketBuffer self=(behaviac.PacketBuffer)checkSelf(l);
			behaviac.Packet a1;
			// The Packet to add is taken from index 2, after self at index 1.
			checkType(l,2,out a1);
			self.AddPacket(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CollectPackets(IntPtr l) {
		try {
			behaviac.PacketBuffer self=(behaviac.PacketBuffer)checkSelf(l);
			behaviac.PacketCollection a1;
			checkType(l,2,out a1);
			// The bool from CollectPackets is returned to Lua as the second value, after the
			// leading success flag.
			System.Boolean v=self.CollectPackets(a1);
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
	static public int Clear(IntPtr l) {
		try {
			behaviac.PacketBuffer self=(behaviac.PacketBuffer)checkSelf(l);
			// Clear has no result, so only the success flag is pushed and the count is 1.
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_m_free(IntPtr l) {
		try {
			behaviac.PacketBuffer self=(behaviac.PacketBuffer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_free);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_m_free(IntPtr l) {
		try {
			behaviac.PacketBuffer self=(behaviac.PacketBuffer)checkSelf(l);
			System.Boolean v;
			// m_free is assigned directly from the Lua value at index 2, read as a bool.
			checkType(l,2,out v);
			self.m_free=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.PacketBuffer");
		addMember(l,AddPacket);
		addMember(l,CollectPackets);
		addMember(l,Clear);
		// m_free is registered with both a getter and a setter, so Lua scripts can read and
		// overwrite the flag on any PacketBuffer instance.
		addMember(l,"m_free",get_m_free,set_m_free,true);

		createTypeMetatable(l,constructor, typeof(behaviac.PacketBuffer));
	}
}
