/*
 * Makes behaviac.PacketCollection constructible and callable from Lua via SLua. Each wrapper takes
 * the collection as self at stack index 1, reads any argument from index 2, forwards the call, and
 * pushes true plus whatever the member returned. GetPackets is the one member with a ref
 * parameter. Lua cannot pass arguments by reference, so its updated value is sent back as an extra
 * return value instead.
 */
using SLua;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_PacketCollection : LuaObject {
	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
		try {
			behaviac.PacketCollection o;
			// No argument count is checked, and any values passed from Lua are ignored.
			o=new behaviac.PacketCollection();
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
	static public int Init(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The int from index 2 is forwarded unchanged to Init.
			self.Init(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			self.Close();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPackets(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			System.Int32 a1;
			// The int read here is only the starting value of the ref argument, and GetPackets may
			// overwrite it.
			checkType(l,2,out a1);
			behaviac.Packet[] v=self.GetPackets(ref a1);
			pushValue(l,true);
			pushValue(l,v);
			// Lua receives three results: true, the Packet array, and the int after GetPackets
			// ran. For example, the result is true, packets, 5 if GetPackets left a1 at 5.
			pushValue(l,a1);
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetMemoryOverhead(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			System.Int32 v=self.GetMemoryOverhead();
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
	static public int Add(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			behaviac.Packet a1;
			checkType(l,2,out a1);
			// Add returns its outcome as a bool instead of raising an error. A false therefore
			// still arrives in Lua after the leading true.
			System.Boolean v=self.Add(a1);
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
	static public int Reset(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			self.Reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Sort(IntPtr l) {
		try {
			behaviac.PacketCollection self=(behaviac.PacketCollection)checkSelf(l);
			self.Sort();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		// Every member registered below is an instance method; this type exposes no properties.
		getTypeTable(l,"behaviac.PacketCollection");
		addMember(l,Init);
		addMember(l,Close);
		addMember(l,GetPackets);
		addMember(l,GetMemoryOverhead);
		addMember(l,Add);
		addMember(l,Reset);
		addMember(l,Sort);

		createTypeMetatable(l,constructor, typeof(behaviac.PacketCollection));
	}
}
