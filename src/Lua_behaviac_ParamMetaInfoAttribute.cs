/*
 * Binds behaviac.ParamMetaInfoAttribute for Lua. The constructor picks one of three overloads
 * based on the argument count, and DefaultValue, RangeMin and RangeMax are exposed as getter-only
 * properties. reg registers TypeMetaInfoAttribute as the base type of the metatable.
 */
using SLua;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ParamMetaInfoAttribute : LuaObject {
	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
		try {
			// argc also counts index 1, so 1, 4 and 6 mean zero arguments, three strings, or three
			// strings plus two numbers. For example, a call with three strings and two numbers
			// gives argc 6 and takes the last branch.
			int argc = LuaDLL.lua_gettop(l);
			behaviac.ParamMetaInfoAttribute o;
			if(argc==1){
				o=new behaviac.ParamMetaInfoAttribute();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==4){
				System.String a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				System.String a3;
				checkType(l,4,out a3);
				o=new behaviac.ParamMetaInfoAttribute(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==6){
				System.String a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				System.String a3;
				checkType(l,4,out a3);
				System.Single a4;
				// Indexes 5 and 6 are read as Single, so Lua numbers, which are doubles, are
				// narrowed to float here.
				checkType(l,5,out a4);
				System.Single a5;
				checkType(l,6,out a5);
				o=new behaviac.ParamMetaInfoAttribute(a1,a2,a3,a4,a5);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
		}
		catch(Exception e) {
			return error(l,e);
		}
		// Any other count, such as 2, 3 or 5, matches no branch and falls through to this error.
		return error(l,"New object failed.");
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_DefaultValue(IntPtr l) {
		try {
			behaviac.ParamMetaInfoAttribute self=(behaviac.ParamMetaInfoAttribute)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.DefaultValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_RangeMin(IntPtr l) {
		try {
			behaviac.ParamMetaInfoAttribute self=(behaviac.ParamMetaInfoAttribute)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.RangeMin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_RangeMax(IntPtr l) {
		try {
			behaviac.ParamMetaInfoAttribute self=(behaviac.ParamMetaInfoAttribute)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.RangeMax);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.ParamMetaInfoAttribute");
		// No setter is given, so Lua code can read these three values but has no way to assign
		// them.
		addMember(l,"DefaultValue",get_DefaultValue,null,true);
		addMember(l,"RangeMin",get_RangeMin,null,true);
		addMember(l,"RangeMax",get_RangeMax,null,true);

		// Naming TypeMetaInfoAttribute as the parent type links this metatable to the bindings
		// registered for that type.
		createTypeMetatable(l,constructor, typeof(behaviac.ParamMetaInfoAttribute),typeof(behaviac.TypeMetaInfoAttribute));
	}
}
