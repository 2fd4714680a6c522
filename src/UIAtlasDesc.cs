/*
 * Asset that stores an atlas's sprites, textures and named animations, and answers lookups by
 * name. CheckInit builds three dictionaries from the serialized lists the first time a lookup
 * needs them, and later calls reuse them. GetSprite, GetAlphaTexture and GetAnimationSprites call
 * CheckInit first. GetTexture and GetMainTexture read the texture list directly instead.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.UI;

[CustomLuaClass]
public class UIAtlasDesc : ScriptableObject
{
	/// <summary>
	/// Not serialized; stays null until CheckInit fills it from mSpriteList.
	/// </summary>
	private Dictionary<string, UnityEngine.Sprite> mSpriteMap;
	[SerializeField]
	private List<UnityEngine.Sprite> mSpriteList = new List<UnityEngine.Sprite>();
	[SerializeField]
	private List<UnityEngine.Texture2D> mTextureList = new List<UnityEngine.Texture2D>();
	private Dictionary<string, List<UnityEngine.Sprite>> mAnimationSpritesMap;
	private Dictionary<string, UnityEngine.Texture> mAlphaTextureMap;
	[SerializeField]
	private List<UIAnimationInfo> mAnimationInfoList = new List<UIAnimationInfo>();

	public void CheckInit()
	{
		if (mSpriteMap == null)
		{
			mSpriteMap = new Dictionary<string, UnityEngine.Sprite>();
			for (int i = 0; i < mSpriteList.Count; i++)
			{
				// Add throws if two sprites share a name.
				mSpriteMap.Add(mSpriteList[i].name, mSpriteList[i]);
			}
		}
		if (mAlphaTextureMap == null)
		{
			mAlphaTextureMap = new Dictionary<string, UnityEngine.Texture>();
			for (int i = 0; i < mTextureList.Count; i++)
			{
				if (mTextureList[i].name.EndsWith("_alpha"))
				{
					// Alpha textures are keyed without the suffix: "icon_alpha" is found by
					// GetAlphaTexture("icon").
					mAlphaTextureMap.Add(mTextureList[i].name.Substring(0, mTextureList[i].name.Length - "_alpha".Length), mTextureList[i]);
				}
			}
		}
		AnimationInfoListToSpritesDict();
	}

	public void AnimationInfoListToSpritesDict()
	{
		// With no animations the map stays null, and GetAnimationSprites then returns null for
		// every name.
		if (mAnimationInfoList.Count == 0)
		{
			return;
		}
		if (mAnimationSpritesMap == null)
		{
			mAnimationSpritesMap = new Dictionary<string, List<UnityEngine.Sprite>>();
			foreach (UIAnimationInfo info in mAnimationInfoList)
			{
				// Indexer assignment, so a repeated animation name keeps the last entry; the
				// stored list is the same list object held by the info, not a copy.
				mAnimationSpritesMap[info.mAniName] = info.mSpriteList;
			}
		}
	}

	public UnityEngine.Sprite GetSprite(string name)
	{
		CheckInit();
		UnityEngine.Sprite sprite = null;
		mSpriteMap.TryGetValue(name, out sprite);
		return sprite;
	}

	/// <summary>
	/// Linear scan by exact name without CheckInit; the first match wins, and textures ending in
	/// _alpha can be returned too.
	/// </summary>
	public UnityEngine.Texture GetTexture(string name)
	{
		for (int i = 0; i < mTextureList.Count; i++)
		{
			if (mTextureList[i].name == name)
			{
				return mTextureList[i];
			}
		}
		return null;
	}

	public UnityEngine.Texture GetAlphaTexture(string name)
	{
		CheckInit();
		UnityEngine.Texture texture = null;
		if (mAlphaTextureMap.TryGetValue(name, out texture))
		{
			return texture;
		}
		return null;
	}

	public UnityEngine.Texture GetMainTexture()
	{
		// The first listed texture counts as the main one; an empty list gives null.
		if (mTextureList.Count > 0)
		{
			return mTextureList[0];
		}
		return null;
	}

	public List<UnityEngine.Sprite> GetAnimationSprites(string aniName)
	{
		CheckInit();
		if (mAnimationSpritesMap == null)
		{
			return null;
		}
		List<UnityEngine.Sprite> sprites = null;
		mAnimationSpritesMap.TryGetValue(aniName, out sprites);
		return sprites;
	}
}
