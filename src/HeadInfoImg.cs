/*
 * An Image whose texture is the main texture of its font's material. It is registered with
 * FontUpdateTrackerForImg only while enabled. FontTextureChanged redraws it, but only when it is
 * alive and active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Internal;
using SLua;

public class HeadInfoImg : Image
{
	public HeadInfoImg()
		: base()
	{

	}
	[SerializeField]
	private Font m_Font;
	public Font font
	{
		get
		{
			return m_Font;
		}
		set
		{
			m_Font = value;
		}
	}

	public override Texture mainTexture
	{
		get
		{
			// This throws if no font is assigned.
			return font.material.mainTexture;
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		FontUpdateTrackerForImg.TrackText(this);
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		FontUpdateTrackerForImg.UntrackText(this);
	}

	public void FontTextureChanged()
	{
		// Only invoke if we are not destroyed.
		if (!this)
			return;

		if (!IsActive())
			return;

		// During a canvas rebuild it only regenerates geometry. At other times it marks layout,
		// vertices and material dirty for the next rebuild.
		if (CanvasUpdateRegistry.IsRebuildingGraphics() || CanvasUpdateRegistry.IsRebuildingLayout())
			UpdateGeometry();
		else
			SetAllDirty();
	}
}
