/*
 * Every frame, reorders its direct children by world-space z, lowest first, through their sibling
 * indices; the temporary list is reused and emptied each frame.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class UIPosSorter : MonoBehaviour
{
	private List<Transform> mTempChildList = new List<Transform>();

	private void Update()
	{
		foreach (Transform child in transform)
		{
			mTempChildList.Add(child);
		}
		mTempChildList.Sort((Transform left, Transform right) => left.position.z.CompareTo(right.position.z));
		for (int i = 0; i < mTempChildList.Count; i++)
		{
			mTempChildList[i].SetSiblingIndex(i);
		}
		mTempChildList.Clear();
	}
}
