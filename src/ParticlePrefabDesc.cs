/*
 * Asset describing a particle effect: its prefab, dependent bundles, loop flag, lifetime and a UI
 * flag, with a Lua binding that returns the bundle list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 粒子特效资源信息描述
/// </summary>
[SLua.CustomLuaClass]
public class ParticlePrefabDesc : ScriptableObject
{
    [SerializeField] private List<string> mDepBundleList = new List<string>();     // 依赖ab包列表

    [SerializeField] private GameObject mPrefab = null;                          // 粒子特效

    [SerializeField] private bool mIsLoop = false;                                  // 特效是否循环

    [SerializeField] private float mLifeTime = 0.0f;

    [SerializeField] private bool mIsUIEff;

    [SLua.DoNotToLua]
    public List<string> GetDependBundleList()
    {
        return mDepBundleList;
    }

    /// <summary>
    /// Lua binding: pushes true and a table of bundle names keyed from 1, then returns 2 for those
    /// two results.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetDependBundleList(System.IntPtr l)
    {
        ParticlePrefabDesc self = (ParticlePrefabDesc)SLua.LuaObject.checkSelf(l);
        List<string> ret = self.GetDependBundleList();
        SLua.LuaObject.pushValue(l, true);
        SLua.LuaDLL.lua_newtable(l);
        for (int i = 0; i < ret.Count; ++i)
        {
            SLua.LuaDLL.lua_pushinteger(l, i + 1);
            SLua.LuaDLL.lua_pushstring(l, ret[i]);
            SLua.LuaDLL.lua_settable(l, -3);
        }
        return 2;
    }

    public Transform CreateObj()
    {
        // A missing prefab yields null instead of an instance.
        if (mPrefab == null)
        {
            return null;
        }

        GameObject asset = Object.Instantiate(mPrefab);
     
        return asset.transform;
    }

    public bool IsLoop()
    {
        return mIsLoop;
    }

    public float GetLifeTime()
    {
        return mLifeTime;
    }

    [SLua.DoNotToLua]
    public bool IsUIEff()
    {
        return mIsUIEff;
    }

    [SLua.DoNotToLua]
    public void SetIsUIEff(bool isUIEff)
    {
        // Changes the field on this asset object itself, so every holder of the same asset sees
        // the new value.
        mIsUIEff = isUIEff;
    }
}
