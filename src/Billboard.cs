/*
 * Copies the followed transform's rotation onto this object every LateUpdate, in edit mode too.
 */
using UnityEngine;
using SLua;

[ExecuteInEditMode]
public class Billboard : MonoBehaviour
{
	public Transform FollowCameraTransform; // The target object    
	void LateUpdate()
	{
		if (FollowCameraTransform)
		{
			transform.rotation = FollowCameraTransform.rotation;
		}
	}
}
