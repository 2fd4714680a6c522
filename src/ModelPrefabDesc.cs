/*
 * Asset describing a character model: its prefab, dependent bundles, replacement animation clips,
 * and an optional mesh and material for reskinning. CreateModelObj instantiates the prefab and
 * swaps its clips through an override of a shared default controller. ChangeAvatar puts the stored
 * mesh and a fresh material copy on a skinned renderer. The clip map used by the lookups is built
 * lazily on first use.
 */
using WelreNor;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 模型资源信息描述
/// </summary>
[SLua.CustomLuaClass]
public class ModelPrefabDesc : ScriptableObject
{
    [SerializeField] private List<string> mDepBundleList = new List<string>();     // 依赖ab包列表

    [SerializeField] private GameObject mModelObj = null;                          // 骨骼预设对象

    [SerializeField] private List<AnimationClip> mAnimationClipList = new List<AnimationClip>();    // 骨骼动画
    [SerializeField] private Mesh mMesh = null;                                    // 动态skin后的网格
    [SerializeField] private Material mMaterial = null;                            // 动态skin后材质
    [SerializeField] private string mMeshObjPath;                                  // 模型对象路径

    private Dictionary<string, AnimationClip> mAnimClipMap = null;

    [SLua.DoNotToLua]
    public List<string> GetDependBundleList()
    {
        return mDepBundleList;
    }

    /// <summary>
    /// Lua entry point. It pushes true, then a table of the bundle names keyed from 1, and returns
    /// 2 as the count of Lua results; for ['a','b'] Lua receives true and {'a','b'}.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetDependBundleList(System.IntPtr l)
    {
        ModelPrefabDesc self = (ModelPrefabDesc)SLua.LuaObject.checkSelf(l);
        List<string> ret = self.GetDependBundleList();
        SLua.LuaObject.pushValue(l, true);
        SLua.LuaDLL.lua_newtable(l);
        for (int i = 0; i < ret.Count; ++i)
        {
            SLua.LuaDLL.lua_pushinteger(l, i + 1);
            SLua.LuaDLL.lua_pushstring(l, ret[i]);
            // After key and value are pushed the new table sits at index -3, and lua_settable pops
            // both.
            SLua.LuaDLL.lua_settable(l, -3);
        }
        return 2;
    }

    public void CheckInit()
    {
        if (mAnimClipMap == null)
        {
            mAnimClipMap = new Dictionary<string, AnimationClip>();
            for (int i = 0; i < mAnimationClipList.Count; i++)
            {
                // Keyed on clip name, so duplicate names make Dictionary.Add throw.
                mAnimClipMap.Add(mAnimationClipList[i].name, mAnimationClipList[i]);
            }
        }
    }

    public Transform CreateModelObj()
    {
        if (mModelObj == null)
        {
            return null;
        }

        GameObject asset = Object.Instantiate(mModelObj);
        // Attention Here!!!
        // 用AnimatorOverrideController替换每个Animation State的动作片段
        Animator anim = asset.GetComponent<Animator>();
        // Without an Animator or without clips, the instance keeps the prefab's own controller.
        if (anim != null && mAnimationClipList.Count > 0)
        {
            // A new override controller per instance, so instances do not share one.
            AnimatorOverrideController animOverrideCtrl = new AnimatorOverrideController();
            animOverrideCtrl.runtimeAnimatorController = GameConfig.DefaultAnimatorController;
            for (int i = 0; i < mAnimationClipList.Count; ++i)
            {
                // The override indexer looks up the default controller's clip by name. Each listed
                // clip must share its name with a clip there to take its place.
                animOverrideCtrl[mAnimationClipList[i].name] = mAnimationClipList[i];
            }
            anim.runtimeAnimatorController = animOverrideCtrl;
        }
        return asset.transform;
    }

    public void ChangeAvatar(Transform root, Transform meshTransform)
    {
        SkinnedMeshRenderer skinMeshRenderer = meshTransform.GetComponent<SkinnedMeshRenderer>();
        if (skinMeshRenderer == null)
        {
            return;
        }

        // A null mesh leaves the renderer's current mesh in place.
        if (mMesh != null)
        {
            skinMeshRenderer.sharedMesh = mMesh;
        }

        // A new copy is made on each call, so the template material asset itself is never handed
        // out.
        Material mat = CreateMaterial();
        if (mat != null)
        {
            meshTransform.SetMainMaterial(mat);
        }
    }

    public Material CreateMaterial()
    {
        if (mMaterial)
        {
            return Object.Instantiate(mMaterial);
        }
        return null;
    }

    public GameObject GetModelObj()
    {
        return mModelObj;
    }

    public string GetMeshObjPath()
    {
        return mMeshObjPath;
    }
    public AnimationClip GetAnimClip(string name)
    {
        CheckInit();
        AnimationClip outAnimClip = null;
        if (mAnimClipMap.TryGetValue(name, out outAnimClip))
        {
            return outAnimClip;
        }
        return null;
    }
    public float GetAnimTime(string name)
    {
        CheckInit();
        AnimationClip outAnimClip = null;
        if (mAnimClipMap.TryGetValue(name, out outAnimClip))
        {
            return outAnimClip.length;
        }
        // Unknown names give 0 seconds.
        return 0;
    }
}
