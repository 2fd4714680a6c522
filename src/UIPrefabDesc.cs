/*
 * Asset describing a UI prefab, the atlas bundles it depends on and its sprite assignments.
 * CreateUIObj instantiates the prefab. For each SpriteInfo whose path resolves under the new root,
 * it then sets the named sprite from the named atlas bundle. Init builds a name-to-path map from
 * mTransformPathList. GetTransformPath reads that map without calling Init, so Init or CreateUIObj
 * must run first. Lua gets the bundle list through a static Lua C function that returns a table.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.Scripting;

[CustomLuaClass]
public class UIPrefabDesc : ScriptableObject
{
	[Serializable]
	public class SpriteInfo
	{
		public string transformPath;

		public string atlasBundleName;

		public string spriteName;
	}

	[Serializable]
	public class TransformPathInfo
	{
		public string transformName;

		public string transformPath;
	}

	[SerializeField]
	private List<string> mAtlasBundleList = new List<string>();

	[SerializeField]
	private List<UIPrefabDesc.SpriteInfo> mSpriteInfoList = new List<UIPrefabDesc.SpriteInfo>();

	[SerializeField]
	private List<UIPrefabDesc.TransformPathInfo> mTransformPathList = new List<UIPrefabDesc.TransformPathInfo>();

	[SerializeField]
	private GameObject mUIPrefab;

	private Dictionary<string, string> mTransformPathMap;

	[DoNotToLua]
	public void Init()
	{
		if (mTransformPathMap == null)
		{
			mTransformPathMap = new Dictionary<string, string>();
			UIPrefabDesc.TransformPathInfo pathInfo = null;
			for (int i = 0; i < mTransformPathList.Count; i++)
			{
				pathInfo = mTransformPathList[i];
				mTransformPathMap.Add(pathInfo.transformName, pathInfo.transformPath);
			}
		}
	}

	public string GetTransformPath(string name)
	{
		string path = null;
		mTransformPathMap.TryGetValue(name, out path);
		return path;
	}

	[DoNotToLua]
	public List<string> GetDependBundleList()
	{
		return mAtlasBundleList;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction)), Preserve]
	public static int GetDependBundleList(IntPtr l)
	{
		// Returns two Lua values: true, then a 1-based array table of bundle names, so a list of
		// "a", "b" becomes {[1]="a", [2]="b"}.
		UIPrefabDesc self = (UIPrefabDesc)LuaObject.checkSelf(l);
		List<string> dependBundleList = self.GetDependBundleList();
		LuaObject.pushValue(l, true);
		LuaDLL.lua_newtable(l);
		for (int i = 0; i < dependBundleList.Count; i++)
		{
			LuaDLL.lua_pushinteger(l, i + 1);
			LuaDLL.lua_pushstring(l, dependBundleList[i]);
			// Index -3 is the new table beneath the pushed key and value; settable pops both,
			// leaving the table on top for the next entry.
			LuaDLL.lua_settable(l, -3);
		}
		return 2;
	}

	public Transform CreateUIObj()
	{
		if (mUIPrefab == null)
		{
			return null;
		}
		Init();
		GameObject uiObj = UnityEngine.Object.Instantiate<GameObject>(mUIPrefab);
		Transform root = uiObj.transform;
		Transform child = null;
		UIPrefabDesc.SpriteInfo spriteInfo = null;
		for (int i = 0; i < mSpriteInfoList.Count; i++)
		{
			spriteInfo = mSpriteInfoList[i];
			// Paths that Find cannot resolve are skipped without error.
			child = root.Find(spriteInfo.transformPath);
			if (child != null)
			{
				TransformExtensions.SetSprite(child, spriteInfo.atlasBundleName, spriteInfo.spriteName);
			}
		}
		return uiObj.transform;
	}
}
