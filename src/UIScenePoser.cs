/*
 * Lua sets a world position and enables tracking; each Update then projects that point through
 * Camera.main into screen space and writes it as anchoredPosition.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class UIScenePoser : MonoBehaviour
{
	private bool mEnable;
	private RectTransform mRectTrans;
	private Vector3 mWorldPos = Vector3.zero;

	private void Start()
	{
		mRectTrans = GetComponent<RectTransform>();
	}

	private void Update()
	{
		if (mEnable && mRectTrans)
		{
			mRectTrans.anchoredPosition = Camera.main.WorldToScreenPoint(mWorldPos);
		}
	}

	public void SetPosition(float x, float y, float z)
	{
		mWorldPos.Set(x, y, z);
	}

	public void SetEnable(bool value)
	{
		mEnable = value;
	}
}
