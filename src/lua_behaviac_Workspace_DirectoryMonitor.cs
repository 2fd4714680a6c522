/*
 * Lets Lua construct a behaviac.Workspace.DirectoryMonitor and call its Start and Stop methods.
 * reg puts both wrappers into the type table, and createTypeMetatable attaches constructor to the
 * type. Each wrapper catches any exception and returns the result of error(l,e), so a C# failure
 * is reported to Lua instead of propagating out of the callback.
 */
using System;
using UnityEngine;
using SLua;
using behaviac;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Workspace_DirectoryMonitor : LuaObject
{
	public Lua_behaviac_Workspace_DirectoryMonitor()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int constructor(IntPtr l)
	{
		try
		{
			behaviac.Workspace.DirectoryMonitor o;
			o=new behaviac.Workspace.DirectoryMonitor();
			// A success flag followed by the new object gives Lua two return values.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int Start(IntPtr l)
	{
		try
		{
			behaviac.Workspace.DirectoryMonitor self=(behaviac.Workspace.DirectoryMonitor)checkSelf(l);
			System.String a1;
			// Argument 1 is the instance taken by checkSelf, so the two strings for Start are read
			// from stack slots 2 and 3.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.Start(a1,a2);
			// Start and Stop produce no value, so only the success flag is pushed and the count is
			// 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int Stop(IntPtr l)
	{
		try
		{
			behaviac.Workspace.DirectoryMonitor self=(behaviac.Workspace.DirectoryMonitor)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l,"behaviac.Workspace.DirectoryMonitor");
		LuaObject.addMember(l,Start);
		LuaObject.addMember(l,Stop);
		LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.Workspace.DirectoryMonitor));
	}
}
