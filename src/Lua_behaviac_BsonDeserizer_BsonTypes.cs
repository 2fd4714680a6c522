/*
 * Publishes the BsonTypes enum to Lua as a table that maps each name to its integer, so scripts
 * can compare the integers that ReadType pushes. These integers must stay equal to the C# enum's
 * values, since ReadType converts with a plain int cast.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using Lua = SLua.Lua;
[Preserve]
public class Lua_behaviac_BsonDeserizer_BsonTypes : LuaObject {
	public Lua_behaviac_BsonDeserizer_BsonTypes()
  {
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.BsonDeserizer.BsonTypes");
		// Values run from 0 through 35 with no gaps, one per name.
		addMember(l,0,"BT_None");
		addMember(l,1,"BT_Double");
		addMember(l,2,"BT_String");
		addMember(l,3,"BT_Object");
		addMember(l,4,"BT_Array");
		addMember(l,5,"BT_Binary");
		addMember(l,6,"BT_Undefined");
		addMember(l,7,"BT_ObjectId");
		addMember(l,8,"BT_Boolean");
		addMember(l,9,"BT_DateTime");
		addMember(l,10,"BT_Null");
		addMember(l,11,"BT_Regex");
		addMember(l,12,"BT_Reference");
		addMember(l,13,"BT_Code");
		addMember(l,14,"BT_Symbol");
		addMember(l,15,"BT_ScopedCode");
		addMember(l,16,"BT_Int32");
		addMember(l,17,"BT_Timestamp");
		addMember(l,18,"BT_Int64");
		addMember(l,19,"BT_Float");
		addMember(l,20,"BT_Element");
		addMember(l,21,"BT_Set");
		addMember(l,22,"BT_BehaviorElement");
		addMember(l,23,"BT_PropertiesElement");
		addMember(l,24,"BT_ParsElement");
		addMember(l,25,"BT_ParElement");
		addMember(l,26,"BT_NodeElement");
		addMember(l,27,"BT_AttachmentsElement");
		addMember(l,28,"BT_AttachmentElement");
		addMember(l,29,"BT_AgentsElement");
		addMember(l,30,"BT_AgentElement");
		addMember(l,31,"BT_PropertyElement");
		addMember(l,32,"BT_MethodsElement");
		addMember(l,33,"BT_MethodElement");
		addMember(l,34,"BT_Custom");
		addMember(l,35,"BT_ParameterElement");
		// Pops the enum table that getEnumTable left on the Lua stack, so the stack ends as reg
		// found it.
		LuaDLL.lua_pop(l, 1);
	}
}
