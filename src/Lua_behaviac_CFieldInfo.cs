/*
 * Exposes behaviac.CFieldInfo to Lua via SLua. Scripts can build one from a reflection FieldInfo
 * and its MemberMetaInfoAttribute, read and write the field on a given object, and ask whether it
 * is static or for its class name string. Each wrapper reads self from slot 1 and arguments from
 * slot 2 onward, pushes true then any result, and routes exceptions to error. reg registers the
 * methods plus a read-only MemberType property and chains the type to CMemberBase.
 */
using System;
using System.Reflection;
using UnityEngine.Scripting;
using SLua;

[Preserve]
public class Lua_behaviac_CFieldInfo : LuaObject
{
    static LuaCSFunction s_constFieldInfoMemberMetaInfoAttribute = null;
    static LuaCSFunction s_ISSTATICstr = null;
    static LuaCSFunction s_GetClassNameStringstr = null;
    static LuaCSFunction s_Getstr = null;
    static LuaCSFunction s_Setstr = null;
    static LuaCSFunction s_get_MemberType = null;

    public Lua_behaviac_CFieldInfo()
    {
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            // No argument count is checked and slots 2 and 3 are read directly, so a missing or
            // mistyped argument throws and is reported through the catch.
            behaviac.CFieldInfo o;
            System.Reflection.FieldInfo a1;
            checkType<System.Reflection.FieldInfo>(l,2,out a1);
            behaviac.MemberMetaInfoAttribute a2;
            checkType<behaviac.MemberMetaInfoAttribute>(l,3,out a2);
            o=new behaviac.CFieldInfo(a1,a2);
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ISSTATIC(IntPtr l)
    {
        try
        {
            behaviac.CFieldInfo self=(behaviac.CFieldInfo)checkSelf(l);
            System.Boolean v=self.ISSTATIC();
            pushValue(l,true);
            pushValue(l,v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetClassNameString(IntPtr l)
    {
        try
        {
            behaviac.CFieldInfo self=(behaviac.CFieldInfo)checkSelf(l);
            System.String v=self.GetClassNameString();
            pushValue(l,true);
            pushValue(l,v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Get(IntPtr l)
    {
        try
        {
            behaviac.CFieldInfo self=(behaviac.CFieldInfo)checkSelf(l);
            System.Object a1;
            // The target arrives as a plain System.Object, so this read accepts any Lua value that
            // converts to an object.
            checkType<System.Object>(l,2,out a1);
            System.Object v=self.Get(a1);
            pushValue(l,true);
            pushValue(l,v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Set(IntPtr l)
    {
        try
        {
            behaviac.CFieldInfo self=(behaviac.CFieldInfo)checkSelf(l);
            System.Object a1;
            checkType<System.Object>(l,2,out a1);
            System.Object a2;
            checkType<System.Object>(l,3,out a2);
            // Slot 2 is the object whose field is written, and slot 3 is the new value.
            self.Set(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_MemberType(IntPtr l)
    {
        try
        {
            behaviac.CFieldInfo self=(behaviac.CFieldInfo)checkSelf(l);
            pushValue(l,true);
            // Property getters follow the same shape as methods: flag first, then the value.
            pushValue(l,self.MemberType);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.CFieldInfo");
        addMember(l,ISSTATIC);
        addMember(l,GetClassNameString);
        addMember(l,Get);
        addMember(l,Set);
        // Passing null as the setter makes MemberType read-only from Lua, and true registers it as
        // an instance member rather than a static one.
        addMember(l,"MemberType",get_MemberType,null,true);
        // CMemberBase is given as the parent so members registered on the base type are also
        // reachable.
        createTypeMetatable(l,constructor, typeof(behaviac.CFieldInfo),typeof(behaviac.CMemberBase));
	}
}
