/*
 * Asset listing materials with their slot and priority. Items are looked up by material name once
 * Init has built the name map.
 */
using System.Collections.Generic;
using UnityEngine;

// Material描述配置
[SLua.DoNotToLua]
public class MaterialDesc : ScriptableObject
{
	[System.Serializable]
    [SLua.DoNotToLua]
	public class MaterialItem
	{
		public Material material;
		public int priority;
		public int slot;
	}

	[SerializeField] private List<MaterialItem> mMaterialList=new List<MaterialItem>();
    private Dictionary<string, MaterialDesc.MaterialItem> mMaterialMap = null;

    public void Init()
    {
        if (mMaterialMap == null)
        {
            mMaterialMap = new Dictionary<string, MaterialDesc.MaterialItem>();
            for (int i = 0; i < mMaterialList.Count; i++)
            {
                // Keyed on material.name, so two items sharing a name make Dictionary.Add throw.
                // Init must run before GetMaterialItem, which reads this map.
                mMaterialMap.Add(mMaterialList[i].material.name, mMaterialList[i]);
            }
        }
    }

    public MaterialDesc.MaterialItem GetMaterialItem(string name)
	{
        MaterialDesc.MaterialItem item = null;
        if (mMaterialMap.TryGetValue(name, out item))
        {
            return item;
        }
        return null;
	}



    public int GetMaterialCount()
    {
        return mMaterialList.Count;
    }
	public MaterialDesc.MaterialItem GetMaterialItemByIndex(int index)
	{
		// Only the upper bound is checked, so indexes at or past Count return null.
		if(index < mMaterialList.Count)
		{
			return mMaterialList[index];
		}
		return null;
	}
}
