using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The project's copy of UGUI's FontUpdateTracker, for HeadInfoImg: the images drawn with a font are told when that
/// font's texture is rebuilt.
/// </summary>
public static class FontUpdateTrackerForImg
{
	static Dictionary<Font, HashSet<HeadInfoImg>> m_Tracked = new Dictionary<Font, HashSet<HeadInfoImg>>();

	public static void TrackText(HeadInfoImg t)
	{
		if (t.font == null)
			return;
		HashSet<HeadInfoImg> images;
		if (!m_Tracked.TryGetValue(t.font, out images))
		{
			if (m_Tracked.Count == 0)
				Font.textureRebuilt += RebuildForFont;
			images = new HashSet<HeadInfoImg>();
			m_Tracked.Add(t.font, images);
		}
		images.Add(t);
	}

	static void RebuildForFont(Font f)
	{
		HashSet<HeadInfoImg> images;
		if (!m_Tracked.TryGetValue(f, out images))
			return;
		foreach (HeadInfoImg image in new List<HeadInfoImg>(images))
			image.FontTextureChanged();
	}

	public static void UntrackText(HeadInfoImg t)
	{
		HashSet<HeadInfoImg> images;
		if (t.font == null || !m_Tracked.TryGetValue(t.font, out images))
			return;
		images.Remove(t);
		if (images.Count == 0)
		{
			m_Tracked.Remove(t.font);
			if (m_Tracked.Count == 0)
				Font.textureRebuilt -= RebuildForFont;
		}
	}
}
