/*
 * Asset listing, per shader name, which properties an added material takes from a main material.
 * Init turns each property name into a property ID and builds the name map, and it must run before
 * any lookup. ApplyRule copies the listed properties from parent to child, keyed by the child's
 * shader, and ClearRule resets them to empty values.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 材质Shader规则配置
/// </summary>
[SLua.DoNotToLua]
public class ShaderRuleDesc : ScriptableObject
{
    /// <summary>
    /// shader属性类型
    /// </summary>
    [System.Serializable]
    [SLua.DoNotToLua]
    public enum ShaderPropType
    {
        /// <summary>
        /// Selects which typed getter and setter ApplyRule and ClearRule use.
        /// </summary>
        Texture = 0,
        Color,
        Float,
        Int,
        Vector
    }

    /// <summary>
    /// 材质Shader属性数据
    /// </summary>
    [System.Serializable]
    [SLua.DoNotToLua]
    public class ShaderProperty
    {
        public ShaderPropType propertyType = ShaderPropType.Texture;
        public string propertyName;
        /// <summary>
        /// Filled in by Init from propertyName; it stays 0 until then.
        /// </summary>
        public int propertyID = 0;
    }

    /// <summary>
    /// 材质Shader规则数据
    /// </summary>
    [System.Serializable]
    [SLua.DoNotToLua]
    public class ShaderRuleItem
    {
        /// <summary>
        /// Must be unique across the list, since Init uses it as a dictionary key.
        /// </summary>
        public string shaderName;
        public List<ShaderProperty> extendPropList;
    }
    
    
    [SerializeField]
    private List<ShaderRuleItem> mShaderRuleList = new List<ShaderRuleItem>();
    private Dictionary<string, ShaderRuleDesc.ShaderRuleItem> mShaderRuleMap = null;

    public void Init()
    {
        if (mShaderRuleMap == null)
        {
            // Runs once, and later calls stop at the null check.
            mShaderRuleMap = new Dictionary<string, ShaderRuleDesc.ShaderRuleItem>();
            for (int i = 0; i < mShaderRuleList.Count; i++)
            {
                for (int j = 0; j < mShaderRuleList[i].extendPropList.Count; j++)
                {
                    // Names are converted to IDs once here, so ApplyRule and ClearRule avoid
                    // string lookups.
                    mShaderRuleList[i].extendPropList[j].propertyID = Shader.PropertyToID(mShaderRuleList[i].extendPropList[j].propertyName);
                }
                mShaderRuleMap.Add(mShaderRuleList[i].shaderName, mShaderRuleList[i]);
            }
        }
    }

    public ShaderRuleItem GetShaderRuleItem(string name)
    {
        ShaderRuleDesc.ShaderRuleItem item = null;
        if (mShaderRuleMap.TryGetValue(name, out item))
        {
            return item;
        }
        return null;
    }

    private List<ShaderProperty> GetShaderRuleList(string name)
    {
        ShaderRuleDesc.ShaderRuleItem item = GetShaderRuleItem(name);
        if (item != null)
        {
            return item.extendPropList;
        }
        return null;
    }

    public void ApplyRule(Material child, Material parent)
    {
        if (parent == null || child == null)
        {
            return;
        }
        
        // The rule set is chosen by the child's shader, not the parent's. A child whose shader has
        // no rule is left unchanged.
        List<ShaderRuleDesc.ShaderProperty> ruleList = GetShaderRuleList(child.shader.name);
         
        if (ruleList != null)
        {
            for (int i = 0; i < ruleList.Count; i++)
            {
                // A property is copied only when both materials have it, and missing ones are
                // skipped silently.
                if (child.HasProperty(ruleList[i].propertyID) && parent.HasProperty(ruleList[i].propertyID))
                {
                    switch (ruleList[i].propertyType)
                    {
                        case ShaderRuleDesc.ShaderPropType.Texture:
                            child.SetTexture(ruleList[i].propertyID, parent.GetTexture(ruleList[i].propertyID));
                            break;
                        case ShaderRuleDesc.ShaderPropType.Color:
                            child.SetColor(ruleList[i].propertyID, parent.GetColor(ruleList[i].propertyID));
                            break;
                        case ShaderRuleDesc.ShaderPropType.Float:
                            child.SetFloat(ruleList[i].propertyID, parent.GetFloat(ruleList[i].propertyID));
                            break;
                        case ShaderRuleDesc.ShaderPropType.Int:
                            child.SetInt(ruleList[i].propertyID, parent.GetInt(ruleList[i].propertyID));
                            break;
                        case ShaderRuleDesc.ShaderPropType.Vector:
                            child.SetVector(ruleList[i].propertyID, parent.GetVector(ruleList[i].propertyID));
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }

    public void ClearRule(Material mat)
    {
        if(mat == null)
        {
            return;
        }

        // Uses the rule list of the material's own shader. Textures become null, colors black, and
        // floats, ints and vectors zero.
        List<ShaderRuleDesc.ShaderProperty> ruleList = GetShaderRuleList(mat.shader.name);
         
        if (ruleList != null)
        {
            for (int i = 0; i < ruleList.Count; i++)
            {
                // Properties the material lacks are skipped.
                if (mat.HasProperty(ruleList[i].propertyID))
                {
                    switch (ruleList[i].propertyType)
                    {
                        case ShaderRuleDesc.ShaderPropType.Texture:
                            mat.SetTexture(ruleList[i].propertyID, null);
                            break;
                        case ShaderRuleDesc.ShaderPropType.Color:
                            mat.SetColor(ruleList[i].propertyID, Color.black);
                            break;
                        case ShaderRuleDesc.ShaderPropType.Float:
                            mat.SetFloat(ruleList[i].propertyID, 0);
                            break;
                        case ShaderRuleDesc.ShaderPropType.Int:
                            mat.SetInt(ruleList[i].propertyID, 0);
                            break;
                        case ShaderRuleDesc.ShaderPropType.Vector:
                            mat.SetVector(ruleList[i].propertyID, Vector4.zero);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
