/*
 * Exposes UIAtlasDesc to Lua through SLua: reg builds the type table, adds each wrapper as a
 * member and attaches a metatable with constructor and ScriptableObject as the base. Each wrapper
 * fetches the receiver with checkSelf, reads any string argument from stack slot 2, calls the
 * matching UIAtlasDesc method, then pushes true followed by any result. Exceptions are caught and
 * handed to error, whose value is returned instead.
 */
using System;
using System.Collections.Generic;

using SLua;
using Debug = UnityEngine.Debug;

[UnityEngine.Scripting.Preserve]
public class Lua_UIAtlasDesc : LuaObject {
	public Lua_UIAtlasDesc()
	{
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIAtlasDesc");
		addMember(l,CheckInit);
		addMember(l,AnimationInfoListToSpritesDict);
		addMember(l,GetSprite);
		addMember(l,GetTexture);
		addMember(l,GetAlphaTexture);
		addMember(l,GetMainTexture);
		addMember(l,GetAnimationSprites);
		createTypeMetatable(l,constructor, typeof(UIAtlasDesc),typeof(UnityEngine.ScriptableObject));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			UIAtlasDesc o;
			o=new UIAtlasDesc();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CheckInit(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			obj.CheckInit();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AnimationInfoListToSpritesDict(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			obj.AnimationInfoListToSpritesDict();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSprite(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			System.String a1;
			// For atlas:GetSprite(name), the colon call puts atlas at slot 1 and name at slot 2.
			checkType(l, 2, out a1);
			UnityEngine.Sprite o = obj.GetSprite(a1);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTexture(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			UnityEngine.Texture o = obj.GetTexture(a1);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAlphaTexture(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			UnityEngine.Texture o = obj.GetAlphaTexture(a1);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetMainTexture(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			UnityEngine.Texture o = obj.GetMainTexture();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAnimationSprites(IntPtr l)
	{
		try {
			UIAtlasDesc obj = (UIAtlasDesc)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			// The list is pushed as one value; the return count 2 covers the flag plus this list.
			System.Collections.Generic.List<UnityEngine.Sprite> o = obj.GetAnimationSprites(a1);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
}
