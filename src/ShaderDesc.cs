/*
 * Asset holding shaders, found by linear search on shader name. The first match wins, and an
 * unknown name returns null.
 */
using System.Collections.Generic;
using UnityEngine;

// 材质Shader配置
[SLua.CustomLuaClass]
public class ShaderDesc : ScriptableObject
{
	[SerializeField] private List<Shader> mShaderList = new List<Shader>();


	public Shader GetShader(string name)
	{
		for (int i = 0; i < mShaderList.Count; i++)
		{
			if (mShaderList[i].name == name)
			{
				return mShaderList[i];
			}
		}
		return null;
	}
}
