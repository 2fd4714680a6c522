/*
 * Hands out copies of materials listed in a MaterialDesc and pools released copies by name for
 * reuse. Start loads the descriptor and a shader rule set and creates an empty pool for each
 * listed material. CreateMaterial takes a pooled copy or clones the template and reports its
 * priority and slot. FreeMaterial clears shader rules and returns the copy to its pool, or
 * destroys it when no pool matches its name. Without a rule set, ApplyRule and ClearRule do
 * nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace WelreNor
{
    /// <summary>
    /// 材质管理
    /// </summary>
    public class MaterialManager : Singleton<MaterialManager>
    {
        private MaterialDesc mMatDesc = null;
        private ShaderRuleDesc mShaderRuleDesc = null;
        private Dictionary<string, List<Material>> mMaterialPool = new Dictionary<string, List<Material>>();

        public MaterialManager()
        {
        }

        public static MaterialManager GetInstance()
        {
            return Instance;
        }

        public void Start(MaterialDesc matDesc, ShaderRuleDesc ruleDesc)
        {
            mMatDesc = matDesc;
            if (mMatDesc != null)
            {
                mMatDesc.Init();
                for (int i = 0; i < mMatDesc.GetMaterialCount(); ++i)
                {
                    MaterialDesc.MaterialItem matItem = mMatDesc.GetMaterialItemByIndex(i);
                    if (matItem != null)
                    {
                        // Pools are keyed by the template material's name. Dictionary.Add throws
                        // if two items share a name, and the pool is never cleared, so a second
                        // Start with the same descriptor throws here.
                        mMaterialPool.Add(matItem.material.name, new List<Material>());
                    }
                }
            }
            mShaderRuleDesc = ruleDesc;
            if (mShaderRuleDesc != null)
            {
                mShaderRuleDesc.Init();
            }
        }

        public Material CreateMaterial(string name, out int priority, out int slot)
        {
            if (mMatDesc == null)
            {
                priority = 0;
                slot = 0;
                return null;
            }
            MaterialDesc.MaterialItem matItem = mMatDesc.GetMaterialItem(name);
            if (matItem == null)
            {
                priority = 0;
                slot = 0;
                return null;
            }
            priority = matItem.priority;
            slot = matItem.slot;
            List<Material> subPool = null;
            // Reuse is last in, first out. Taking from the end makes RemoveAt cheap. Priority and
            // slot still come from the descriptor, as for a fresh copy.
            if (mMaterialPool.TryGetValue(name, out subPool))
            {
                if (subPool.Count > 0)
                {
                    Material newMat = subPool[subPool.Count - 1];
                    subPool.RemoveAt(subPool.Count - 1);
                    return newMat;
                }
            }
            // The copy keeps the desc's name: FreeMaterial finds its pool by name.
            Material mat = UnityEngine.Object.Instantiate(matItem.material);
            mat.name = name;
            return mat;
        }

        public void FreeMaterial(Material mat)
        {
            if (mat == null)
            {
                return;
            }
            List<Material> subPool = null;
            // A material whose name has a pool is kept after its shader rules are cleared. Any
            // other material, such as one named differently from the template, is destroyed.
            if (mMaterialPool.TryGetValue(mat.name, out subPool))
            {
                ClearRule(mat);
                subPool.Add(mat);
            }
            else
            {
                UnityEngine.Object.Destroy(mat);
            }
        }

        /// <summary>
        /// Does nothing when Start received no ShaderRuleDesc. Otherwise the rule set applies rules
        /// from the parent material to mat.
        /// </summary>
        public void ApplyRule(Material mat, Material parent)
        {
            if (mShaderRuleDesc == null)
            {
                return;
            }
            mShaderRuleDesc.ApplyRule(mat, parent);
        }

        public void ClearRule(Material mat)
        {
            if (mShaderRuleDesc == null)
            {
                return;
            }
            mShaderRuleDesc.ClearRule(mat);
        }
    }
}
