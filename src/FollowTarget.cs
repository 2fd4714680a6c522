/*
 * Keeps this object pinned to a target after each frame's updates. Its position becomes the
 * target's position plus mOffset, and rotation and local scale are copied only when their flags
 * are set.
 */
using UnityEngine;
using SLua;

[ExecuteInEditMode]
public class FollowTarget : MonoBehaviour
{
	public Transform mTarget;
	public bool mFollowRotation;
	public bool mFollowScale;
	public Vector3 mOffset = Vector3.zero;
	public bool mEnable = true;

	public void SetTarget(Transform target)
	{
		mTarget = target;
	}

	public void SetOffset(float x, float y, float z)
	{
		mOffset = new Vector3(x, y, z);
	}
	
	void LateUpdate()
	{
		// With no target, or with mEnable off, the object stays where it is.
		if(null == mTarget || !mEnable)
		{
			return;
		}

		if (mFollowRotation)
		{
			transform.rotation = mTarget.rotation;
		}
		
		if (mFollowScale)
		{
			transform.localScale = mTarget.localScale;
		}

		transform.position = mTarget.position + mOffset;
	}
}
