/*
 * Clips child renderers to the nearest RectMask2D by writing the mask's world-space rectangle into
 * the _MinX, _MinY, _MaxX and _MaxY shader properties through one shared MaterialPropertyBlock.
 * Awake caches the renderers, inactive ones included, and the property IDs, so it must run before
 * ChangeMaterialMask. The mask is re-read whenever the transform's parent changes. Without a mask
 * the bounds fall back to -10..10, and bounds within 0.001 of the last ones written skip the
 * update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIEffectController : MonoBehaviour
{
	private static MaterialPropertyBlock s_PropertyBlock;
	private Renderer[] m_Renderers;
	/// <summary>
	/// Last bounds written; they start at the no-mask defaults, so a first call with no mask writes
	/// nothing.
	/// </summary>
	private float m_MinX = -10f;
	private float m_MinY = -10f;
	private float m_MaxX = 10f;
	private float m_MaxY = 10f;
	private float m_CompareEps = 0.001f;
	private static List<string> s_ShaderPropertys = new List<string> { "_MinX", "_MinY", "_MaxX", "_MaxY" };
	private static Dictionary<string, int> s_ShaderPropertyToID = null;
	private List<string> m_ShaderName = new List<string> { "Shader/UI-Particles-Additive" };

	private void Awake()
	{
		if (s_PropertyBlock == null)
		{
			s_PropertyBlock = new MaterialPropertyBlock();
		}
		m_Renderers = GetComponentsInChildren<Renderer>(true);
		if (s_ShaderPropertyToID == null)
		{
			s_ShaderPropertyToID = new Dictionary<string, int>();
			foreach (string property in s_ShaderPropertys)
			{
				s_ShaderPropertyToID[property] = Shader.PropertyToID(property);
			}
		}
	}

	public void ChangeMaterialMask()
	{
		RectMask2D mask = TransformExtensions.GetNeastComponentInParent<RectMask2D>(transform);
		float minX = -10f;
		float minY = -10f;
		float maxX = 10f;
		float maxY = 10f;
		if (mask)
		{
			Vector3[] corners = new Vector3[4];
			RectTransform rectTransform = mask.rectTransform;
			rectTransform.GetWorldCorners(corners);
			// GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so corners 0
			// and 2 give the min and max.
			minX = corners[0].x;
			minY = corners[0].y;
			maxX = corners[2].x;
			maxY = corners[2].y;
		}
		if (Math.Abs(minX - m_MinX) < m_CompareEps && Math.Abs(minY - m_MinY) < m_CompareEps && Math.Abs(maxX - m_MaxX) < m_CompareEps && Math.Abs(maxY - m_MaxY) < m_CompareEps)
		{
			return;
		}
		m_MinX = minX;
		m_MinY = minY;
		m_MaxX = maxX;
		m_MaxY = maxY;
		foreach (Renderer renderer in m_Renderers)
		{
			// The block is shared by every instance, so it is reloaded from each renderer before
			// the four bounds are set, keeping that renderer's other overrides.
			s_PropertyBlock.Clear();
			renderer.GetPropertyBlock(s_PropertyBlock);
			s_PropertyBlock.SetFloat(s_ShaderPropertyToID["_MinX"], minX);
			s_PropertyBlock.SetFloat(s_ShaderPropertyToID["_MinY"], minY);
			s_PropertyBlock.SetFloat(s_ShaderPropertyToID["_MaxX"], maxX);
			s_PropertyBlock.SetFloat(s_ShaderPropertyToID["_MaxY"], maxY);
			renderer.SetPropertyBlock(s_PropertyBlock);
		}
	}

	private void OnTransformParentChanged()
	{
		ChangeMaterialMask();
	}

	private void OnDestroy()
	{
	}
}
