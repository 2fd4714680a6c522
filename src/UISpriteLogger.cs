using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using SLua;

/// <summary>
/// Edit-mode component, at most one per object, holding serialized sprite records that no other
/// class reads.
/// </summary>
[DoNotToLua]
[ExecuteInEditMode, DisallowMultipleComponent]
public class UISpriteLogger : MonoBehaviour
{ 	
	[Serializable]
	public class SpriteInfo 
	{ 		
		public string transformPath;

		public string assetPath;
		
		public string spriteName;
	} 
 	
	[SerializeField]
	private List<UISpriteLogger.SpriteInfo> mSpriteInfoList = new List<UISpriteLogger.SpriteInfo>(); 

	private void Start()
	{
	}
}
