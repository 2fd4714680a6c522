/*
 * Exposes the behaviac.property_t struct to Lua with a constructor that takes two strings and with
 * read-write name and value properties. Getters read a copy of the struct from argument 1 and push
 * a success flag plus the field. Setters change a copy and return it through setBack. reg
 * registers both accessor pairs before createTypeMetatable attaches the constructor, with
 * ValueType passed as the second type.
 */
using System;
using UnityEngine;
using SLua;
using behaviac;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_property_t : LuaObject
{
	public Lua_behaviac_property_t()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int constructor(IntPtr l)
	{
		try
		{
			behaviac.property_t o;
			System.String a1;
			// The constructor reads its two strings from slots 2 and 3 and does not read slot 1.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			o=new behaviac.property_t(a1,a2);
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
	public static int get_name(IntPtr l)
	{
		try
		{
			behaviac.property_t self;
			// checkValueType fills a local struct, so the getter reads a snapshot of the fields.
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.name);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_name(IntPtr l)
	{
		try
		{
			behaviac.property_t self;
			checkValueType(l,1,out self);
			System.String v;
			checkType(l,2,out v);
			// self is a local copy of the struct, so this assignment alone would not reach the
			// value Lua holds. setBack(l,self) is the step that passes the changed copy back, and
			// dropping it would silently discard the write.
			self.name=v;
			setBack(l,self);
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
	public static int get_value(IntPtr l)
	{
		try
		{
			behaviac.property_t self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.value);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_value(IntPtr l)
	{
		try
		{
			behaviac.property_t self;
			checkValueType(l,1,out self);
			System.String v;
			checkType(l,2,out v);
			// Follows the same copy-modify-setBack order as set_name, and for the same reason.
			self.value=v;
			setBack(l,self);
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
		LuaObject.getTypeTable(l,"behaviac.property_t");
		LuaObject.addMember(l,"name",get_name,set_name,true);
		LuaObject.addMember(l,"value",get_value,set_value,true);
		LuaObject.createTypeMetatable(l,constructor, typeof(behaviac.property_t),typeof(ValueType));
	}
}
