/*
 * Keeps up to three material slots on one renderer, each slot showing the highest-priority enabled
 * material assigned to it. Awake records the renderer's own materials as priority-0 entries.
 * SetCommonMaterial adds named materials from MaterialManager and enables or disables them.
 * SetMainMaterial swaps the slot-0 material and re-applies its properties to the rest, and
 * ClearAllMaterial drops or disables everything added. Each change updates the per-slot arrays
 * through SetCurMaterialInfo, then RefreshUseMaterials writes the compacted result back to the
 * renderer. The Set/Do property methods change or tween a named material whether or not it is
 * currently shown.
 */
using WelreNor;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 材质控制组件，用于控制材质加载，换肤，闪白等效果
/// 
/// 1. 一个Renderer最多支持MaxMaterialNum个材质
/// 2. 每个材质分配到MaxMaterialNum个“槽”中的一个，不同槽的材质可以共存
/// 3. 实现为一组优先级队列，相同槽的材质启用相应队列，优先级高的覆盖优先级低的效果
/// 
/// 问题： MaterialPropertyBlock貌似无法根据Shader优化批次，设置不同属性后批次增多；
///        同时Unity提供的API也无法支持复制Material。暂不使用MaterialPropertyBlock
/// </summary>
[SLua.CustomLuaClass]
public class MaterialController : MonoBehaviour
{
    /// <summary>
    /// Slot count: also the length of both per-slot arrays and the most materials ever written back
    /// to the renderer.
    /// </summary>
    private static readonly int mMaxMaterialNum = 3; // 一个Renderer最多支持的材质数

    /// <summary>
    /// Holds every entry, shown or not. Each entry's index field must equal its position here,
    /// because mCurMatIndexs stores those positions.
    /// </summary>
    private List<MatInfo> mMaterialInfoList = null;  // 材质组件列表
    /// <summary>
    /// Holds only entries added through SetCommonMaterial, keyed by the name passed there. The
    /// renderer's own materials are not in it, so the property setters below never reach them.
    /// </summary>
    private Dictionary<string, MatInfo> mMaterialInfoMap = null; // 方便按名字得到材质组件

    // 当前材质索引，每个槽的材质索引和引用（当前实际使用的材质）
    private int[] mCurMatIndexs = null;
    /// <summary>
    /// A slot with no material holds -1 in mCurMatIndexs and null here.
    /// </summary>
    private Material[] mCurMaterials = null;

    /// <summary>
    /// The non-null entries of mCurMaterials packed in slot order. The array is reused while its
    /// length matches and is null when every slot is empty.
    /// </summary>
    private Material[] mUseMaterials = null;

    /// <summary>
    /// Source whose properties are copied onto every added material. It is null when the renderer
    /// started with no materials, and then SetMainMaterial refuses replacements.
    /// </summary>
    private Material mMainMaterial;
    private Renderer mRenderer;

    // 初始化一个Renderer对应的材质组件，包括自带的材质，优先级0
    void Awake()
    {
        mCurMatIndexs = new int[mMaxMaterialNum];
        mCurMaterials = new Material[mMaxMaterialNum];
        mMaterialInfoList = new List<MatInfo>();
        mMaterialInfoMap = new Dictionary<string, MatInfo>();

        mRenderer = GetComponent<Renderer>();

        // ATTENTION!!!
        Material[] materials = mRenderer.materials;

        // Reading Renderer.materials hands back per-renderer material instances, so these entries
        // are owned here and destroyed in OnDestroy. Originals take list positions 0..n-1 with
        // slot equal to position, which SetMainMaterial relies on for slot 0. Renderer materials
        // past the third are not kept.
        for (int i = 0; i < mMaxMaterialNum; ++i)
        {
            if (i < materials.Length)
            {
                MatInfo info = new MatInfo();
                info.mat = materials[i];
                info.isEnable = true;
                info.isOrg = true;
                info.isCommon = false;
                info.priority = 0;
                info.slot = i;
                info.index = mMaterialInfoList.Count;
                mMaterialInfoList.Add(info);

                // 初始化当前材质
                SetCurMaterialInfo(i, info);
            }
            else
            {
                // 初始化当前材质
                SetCurMaterialInfo(i, null);
            }
        }

        mMainMaterial = mCurMaterials[0];
        
        // Writes the slot contents back, so from here on the renderer holds only what the slots
        // hold.
        RefreshUseMaterials();
    }

    void OnDestroy()
    {
        // The null check and the reset at the end make a repeated call do nothing. Common
        // materials go back to MaterialManager, while originals and other owned copies are
        // destroyed.
        if (mMaterialInfoList != null)
        {
            MaterialManager materialMgr = MaterialManager.Instance;
            for (int i = 0; i < mMaterialInfoList.Count; ++i)
            {
                if (mMaterialInfoList[i].isCommon)
                {
                    materialMgr.FreeMaterial(mMaterialInfoList[i].mat);
                }
                else
                {
                    Destroy(mMaterialInfoList[i].mat);
                }
            }

            mMaterialInfoList = null;
        }
    }

    // 从ResourceMgr加载材质
    public void SetCommonMaterial(string name, bool enable)
    {
        MatInfo targetInfo = null;
        // A name seen for the first time is created only when enabling, since disabling an unknown
        // name has nothing to undo.
        if (!mMaterialInfoMap.TryGetValue(name, out targetInfo))
        {
            if (!enable)
            {
                return;
            }

            // 创建材质
            int priority;
            int slot;
            // MaterialManager supplies the slot and priority along with the material. A null
            // result leaves targetInfo null, and the call ends below.
            Material mat = MaterialManager.Instance.CreateMaterial(name, out priority, out slot);
            if (mat)
            {
                MaterialManager.Instance.ApplyRule(mat, mMainMaterial);

                // 新建材质组件
                targetInfo = new MatInfo();
                targetInfo.mat = mat;
                targetInfo.slot = slot;
                targetInfo.priority = priority;
                // Starts disabled so the enable branch below treats it as newly enabled and runs
                // the slot comparison.
                targetInfo.isEnable = false;
                targetInfo.isOrg = false;
                targetInfo.isCommon = true;
                targetInfo.index = mMaterialInfoList.Count;
                mMaterialInfoList.Add(targetInfo);
                mMaterialInfoMap.Add(name, targetInfo);
            }
        }

        if (targetInfo == null)
        {
            return;
        }

        if (!enable)
        {
            if (!targetInfo.isEnable)
            {
                return;
            }

            // disable材质
            targetInfo.isEnable = enable;
            // Only the slot's current material affects the display, so disabling a hidden one just
            // clears its flag. Otherwise the slot falls back to the next highest enabled entry,
            // such as the original priority-0 material, or becomes empty.
            if (mCurMatIndexs[targetInfo.slot] == targetInfo.index)
            {
                MatInfo matInfo = GetNextMaterialInfo(targetInfo.slot);
                SetCurMaterialInfo(targetInfo.slot, matInfo);
                RefreshUseMaterials();
            }
        }
        else
        {
            if (targetInfo.isEnable)
            {
                return;
            }

            // enable材质
            targetInfo.isEnable = enable;
            // -1 means the slot is empty, and the new material takes it at once.
            if (mCurMatIndexs[targetInfo.slot] >= 0)
            {
                MatInfo curMatInfo = mMaterialInfoList[mCurMatIndexs[targetInfo.slot]];
                // Strictly greater keeps the current one. With current priority 5, enabling
                // priority 3 leaves it hidden but enabled, so it can surface once the 5 is
                // disabled. Enabling priority 5 replaces the current one.
                if (curMatInfo.priority > targetInfo.priority)
                {
                    return;
                }
            }
            SetCurMaterialInfo(targetInfo.slot, targetInfo);
            RefreshUseMaterials();
        }
    }

    // 设置角色主材质
    public void SetMainMaterial(Material mat)
    {
        // Ownership of mat passes to this component on both paths: it is either installed or
        // destroyed.
        if (mMainMaterial)
        {
            // destroy原主材质
            Destroy(mMainMaterial);

            // 替换材质引用
            mMaterialInfoList[0].mat = mat;

            // Slot 0 changes only when the original entry is what it shows. If a higher-priority
            // material covers slot 0, the new main material appears once that one is disabled.
            if (mCurMatIndexs[0] == 0)
            {
                // 替换引用
                mCurMaterials[0] = mat;

                SetCurMaterialInfo(0, mMaterialInfoList[0]);
            }
            mMainMaterial = mat;
            MaterialManager materialMgr = MaterialManager.Instance;

            // 其它材质应用主材质的对应Property
            for (int i = 1; i < mMaterialInfoList.Count; ++i)
            {
                // The loop starts at 1 to skip the main entry itself. Disabled entries are updated
                // too, so they match when shown later.
                materialMgr.ApplyRule(mMaterialInfoList[i].mat, mMainMaterial);
            }

            RefreshUseMaterials();
        }
        else
        {
            Destroy(mat);

            Debug.LogWarning("MaterialController: Main Material Not Exist!");
        }
    }

    // 清空除硬编码所在材质外的所有材质，用于切换场景或WelreNor destroy WelreNorEntity
    public void ClearAllMaterial(bool destroy)
    {
        // With destroy, every added entry is released and dropped, and the originals are
        // renumbered so index stays equal to list position. The name map is emptied, so later
        // SetCommonMaterial calls create fresh materials.
        if (destroy)
        {
            List<MatInfo> matInfoList = new List<MatInfo>();

            // 释放材质资源，清空列表，恢复硬编码的材质引用
            for (int i = 0; i < mMaterialInfoList.Count; ++i)
            {
                // 释放通用材质、destroy其余非硬编码材质，保留硬编码的原有材质
                if (mMaterialInfoList[i].isCommon)
                {
                    MaterialManager.Instance.FreeMaterial(mMaterialInfoList[i].mat);
                }
                else if (!mMaterialInfoList[i].isOrg)
                {
                    Destroy(mMaterialInfoList[i].mat);
                }
                else
                {
                    mMaterialInfoList[i].index = matInfoList.Count;
                    matInfoList.Add(mMaterialInfoList[i]);
                }
            }

            mMaterialInfoMap.Clear();
            mMaterialInfoList = matInfoList;
        }
        else
        {
            // Without destroy, added entries stay in the list and map, only disabled, so
            // re-enabling one by name reuses the same material and its property values.
            for (int i = 0; i < mMaterialInfoList.Count; ++i)
            {
                // 除开硬编码部分，其它均设为disable
                if (!mMaterialInfoList[i].isOrg)
                {
                    mMaterialInfoList[i].isEnable = false;
                }
            }
        }

        // Originals are never disabled, so each slot returns to its original material or to empty.
        for (int i = 0; i < mMaxMaterialNum; ++i)
        {
            // 通过slot得到材质，如果优先级低于硬编码部分，则显示硬编码材质
            MatInfo matInfo = GetNextMaterialInfo(i);
            SetCurMaterialInfo(i, matInfo);
        }

        RefreshUseMaterials();
    }

    // 获得Slot中优先级最大的材质
    private MatInfo GetNextMaterialInfo(int slot)
    {
        // Scans linearly over all entries. The strict comparison sends ties to the earliest entry,
        // so an original at priority 0 beats an added one at 0. Returns null when nothing in the
        // slot is enabled.
        MatInfo sltInfo = null;
        for (int i = 0; i < mMaterialInfoList.Count; ++i)
        {
            if (mMaterialInfoList[i].slot == slot && mMaterialInfoList[i].isEnable)
            {
                if (sltInfo == null)
                {
                    sltInfo = mMaterialInfoList[i];
                }
                else
                {
                    if (sltInfo.priority < mMaterialInfoList[i].priority)
                    {
                        sltInfo = mMaterialInfoList[i];
                    }
                }
            }
        }
        return sltInfo;
    }

    // 设置材质槽的当前材质
    private void SetCurMaterialInfo(int slot, MatInfo info)
    {
        // Null marks the slot empty with index -1, which SetCommonMaterial checks before comparing
        // priorities.
        if (info != null)
        {
            mCurMatIndexs[slot] = info.index;
            mCurMaterials[slot] = info.mat;
        }
        else
        {
            mCurMatIndexs[slot] = -1;
            mCurMaterials[slot] = null;
        }
    }

    // 更新绑定到Render上的材质
    private void RefreshUseMaterials()
    {
        // Empty slots are skipped, so slots [A, null, C] become the two-element array [A, C]. The
        // renderer's material order follows slot order, not slot number.
        int nMat = 0;
        for (int i = 0; i < mMaxMaterialNum; ++i)
        {
            if (mCurMaterials[i] != null)
            {
                nMat++;
            }
        }

        if (nMat == 0)
        {
            mUseMaterials = null;
        }
        else
        {
            if (mUseMaterials == null || mUseMaterials.Length != nMat)
            {
                mUseMaterials = new Material[nMat];
            }

            int idx = 0;
            for (int i = 0; i < mMaxMaterialNum; ++i)
            {
                if (mCurMaterials[i] != null)
                {
                    mUseMaterials[idx] = mCurMaterials[i];
                    idx++;
                }
            }
        }

        // Reassigned on every call, including when the array object is the same one as before.
        mRenderer.materials = mUseMaterials;
    }

    // 改变材质参数
    public void SetCommonMaterialColor(string name, int id, float r, float g, float b, float a)
    {
        MatInfo matInfo = null;
        // Unknown names are ignored, and id is a shader property ID rather than a name.
        if (mMaterialInfoMap.TryGetValue(name, out matInfo))
        {
            matInfo.mat.SetColor(id, new UnityEngine.Color(r, g, b, a));
        }
    }

    public void DoCommonMaterialColor(string name, int id, float t, float r, float g, float b, float a, float tr, float tg, float tb, float ta)
    {
        MatInfo info = null;
        if (mMaterialInfoMap.TryGetValue(name, out info))
        {
            // The start value is set first, so the DOTween tween reads it through the getter and
            // runs from (r,g,b,a) to (tr,tg,tb,ta) over t seconds.
            info.mat.SetColor(id, new Color(r, g, b, a));
            DG.Tweening.DOTween.To(delegate() { return info.mat.GetColor(id); }, delegate(Color v) { info.mat.SetColor(id, v); }, new Color(tr, tg, tb, ta), t);
        }
    }

    public void SetCommonMaterialFloat(string name, int id, float val)
    {
        MatInfo matInfo = null;
        if (mMaterialInfoMap.TryGetValue(name, out matInfo))
        {
            matInfo.mat.SetFloat(id, val);
        }
    }

    public void DoCommonMaterialFloat(string name, int id, float t, float val, float tval)
    {
        MatInfo info = null;
        if (mMaterialInfoMap.TryGetValue(name, out info))
        {
            info.mat.SetFloat(id, val);
            // Same pattern for floats: jump to val, then tween to tval over t seconds.
            DG.Tweening.DOTween.To(delegate() { return info.mat.GetFloat(id); }, delegate(float v) { info.mat.SetFloat(id, v); }, tval, t);
        }
    }

    public void SetCommonMaterialInt(string name, int id, int val)
    {
        MatInfo matInfo = null;
        if (mMaterialInfoMap.TryGetValue(name, out matInfo))
        {
            matInfo.mat.SetInt(id, val);
        }
    }

    public void DoCommonMaterialInt(string name, int id, float t, int val, int tval)
    {
        MatInfo info = null;
        if (mMaterialInfoMap.TryGetValue(name, out info))
        {
            info.mat.SetInt(id, val);
            // Same pattern with int values: set val, then tween toward tval over t seconds.
            DG.Tweening.DOTween.To(delegate() { return info.mat.GetInt(id); }, delegate(int v) {info.mat.SetInt(id, v);}, tval, t);
        }
    }

    public void SetCommonMaterialTex(string name, int id, Texture tex)
    {
        MatInfo matInfo = null;
        if (mMaterialInfoMap.TryGetValue(name, out matInfo))
        {
            matInfo.mat.SetTexture(id, tex);
        }
    }

    // 单一材质组件，包含材质、优先级等信息
    public class MatInfo
    {
        public Material mat;                            // 材质
        /// <summary>
        /// Enabled entries compete for their slot, and only the highest priority among them is
        /// shown.
        /// </summary>
        public bool isEnable;                           // 材质是否被启用
        /// <summary>
        /// Released through MaterialManager instead of destroyed.
        /// </summary>
        public bool isCommon;                           // 是否是通用材质
        /// <summary>
        /// Taken from the renderer in Awake; never disabled, and kept by ClearAllMaterial.
        /// </summary>
        public bool isOrg;                              // 是否是硬编码材质
        public int priority;                            // 优先级
        public int slot;                                // 材质所在槽
        /// <summary>
        /// Must match the entry's position in mMaterialInfoList, and ClearAllMaterial renumbers
        /// entries to keep it so.
        /// </summary>
        public int index;                               // 材质在列表中的索引
    }
}
