/*
 * Fills a Lua enum table for behaviac.EOperatorType with twelve names numbered 0 through 11. It
 * pops the table off the stack once all twelve are added.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_EOperatorType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.EOperatorType");
		addMember(l,0,"E_INVALID");
		addMember(l,1,"E_ASSIGN");
		addMember(l,2,"E_ADD");
		addMember(l,3,"E_SUB");
		addMember(l,4,"E_MUL");
		addMember(l,5,"E_DIV");
		addMember(l,6,"E_EQUAL");
		addMember(l,7,"E_NOTEQUAL");
		addMember(l,8,"E_GREATER");
		addMember(l,9,"E_GREATEREQUAL");
		addMember(l,10,"E_LESS");
		addMember(l,11,"E_LESSEQUAL");
		LuaDLL.lua_pop(l, 1);
	}
}
