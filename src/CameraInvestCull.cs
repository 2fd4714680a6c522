/*
 * Inverts triangle culling only while this camera renders, then restores the setting that was in
 * place before.
 */
using UnityEngine;


[ExecuteInEditMode]
public class CameraInvestCull : MonoBehaviour
{
    bool oldCulling;

	public void OnPreRender()
	{
        oldCulling = GL.invertCulling;
        GL.invertCulling = true;
	}

    public void OnPostRender()
	{
        GL.invertCulling = oldCulling;
	}
}
