/*
 * Serializable pairing of an animation name with its sprite list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class UIAnimationInfo
{
	public string mAniName;

	public List<UnityEngine.Sprite> mSpriteList = new List<UnityEngine.Sprite>();
}
