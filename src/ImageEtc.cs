/*
 * An Image that sends a separate alpha texture to its canvas renderer together with its main
 * texture. A null alpha texture is replaced with the white texture.
 */
using UnityEngine;
using UnityEngine.UI;
using SLua;

[ExecuteInEditMode]
public class ImageEtc : Image
{
	public Texture mAlphaTex;
	protected override void Awake()
	{
		base.Awake();
	}

	public void SetAlphaTex(Texture tex)
	{
		if (null == tex)
		{
			tex = Texture2D.whiteTexture;
		}

		mAlphaTex = tex;

		// Marks the material dirty so that UpdateMaterial runs again and sends the new alpha
		// texture.
		SetMaterialDirty();
	}

	protected override void UpdateMaterial()
	{
		if(!IsActive())
		{
			return;
		}

		canvasRenderer.materialCount = 1;
		canvasRenderer.SetMaterial(materialForRendering, 0);
		canvasRenderer.SetTexture(mainTexture);

		canvasRenderer.SetAlphaTexture(mAlphaTex);
	}
}
