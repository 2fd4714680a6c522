/*
 * Exposes ModelPrefabDesc, a ScriptableObject-derived type, to Lua through SLua wrappers. Each
 * wrapper reads any arguments after the instance at index 1, calls the matching method, and
 * returns a true status flag plus any result. Methods that produce a Transform, GameObject,
 * Material, AnimationClip, string or float push that value as the second result, which gives a
 * count of 2.
 */
using System;
using UnityEngine;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_ModelPrefabDesc : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // The new object follows the status flag, so Lua receives two results.
            ModelPrefabDesc desc = new ModelPrefabDesc();
            pushValue(l, true);
            pushValue(l, desc);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CheckInit(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            // Returns only the status flag; any setup CheckInit performs happens inside
            // ModelPrefabDesc.
            self.CheckInit();
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CreateModelObj(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            // CreateModelObj yields a Transform while GetModelObj yields a GameObject, so Lua
            // receives different types from the two calls.
            Transform model = self.CreateModelObj();
            pushValue(l, true);
            pushValue(l, model);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ChangeAvatar(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            Transform root;
            // root comes from index 2 and meshTransform from index 3, so the two Transform
            // arguments must be passed from Lua in that order.
            checkType(l, 2, out root);
            Transform meshTransform;
            checkType(l, 3, out meshTransform);
            self.ChangeAvatar(root, meshTransform);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CreateMaterial(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            // The Material from CreateMaterial is pushed as the second result after the flag.
            Material material = self.CreateMaterial();
            pushValue(l, true);
            pushValue(l, material);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetModelObj(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            GameObject model = self.GetModelObj();
            pushValue(l, true);
            pushValue(l, model);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetMeshObjPath(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            // The path string is returned as produced by GetMeshObjPath, without any check here.
            string path = self.GetMeshObjPath();
            pushValue(l, true);
            pushValue(l, path);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetAnimClip(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            string animName;
            // GetAnimClip and GetAnimTime both read the animation name from index 2. The clip is
            // pushed as the second result, and GetAnimTime pushes a float there instead.
            checkType(l, 2, out animName);
            AnimationClip clip = self.GetAnimClip(animName);
            pushValue(l, true);
            pushValue(l, clip);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetAnimTime(IntPtr l)
    {
        try
        {
            ModelPrefabDesc self = (ModelPrefabDesc)checkSelf(l);
            string animName;
            checkType(l, 2, out animName);
            float time = self.GetAnimTime(animName);
            pushValue(l, true);
            pushValue(l, time);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // Members are added to this table in the order below before createTypeMetatable finishes
        // the type.
        getTypeTable(l, "ModelPrefabDesc");
        addMember(l, CheckInit);
        addMember(l, CreateModelObj);
        addMember(l, ChangeAvatar);
        addMember(l, CreateMaterial);
        addMember(l, GetModelObj);
        addMember(l, GetMeshObjPath);
        addMember(l, GetAnimClip);
        addMember(l, GetAnimTime);
        // GetDependBundleList is registered directly from ModelPrefabDesc rather than through a
        // wrapper here, so it must itself have the int(IntPtr) LuaCSFunction shape to convert to
        // that delegate.
        addMember(l, ModelPrefabDesc.GetDependBundleList, true);
        // ScriptableObject is named as the parent so that lookups that miss fall back to its
        // members, and constructor handles calls made on the type itself.
        createTypeMetatable(l, constructor, typeof(ModelPrefabDesc), typeof(ScriptableObject));
    }
}
