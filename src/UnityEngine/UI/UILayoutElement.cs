/*
 * LayoutElement whose preferred size is computed instead of stored. With a positive max, it is the
 * largest min size among the object's other layout elements, capped at that max. Otherwise the max
 * itself, -1 by default, is returned. Setters pass values to the base, but the getters never read
 * them.
 */
using UnityEngine;

namespace UnityEngine.UI
{
	public class UILayoutElement : LayoutElement
	{
		public float maxWidth = -1f;
		public float maxHeight = -1f;

		public override float preferredWidth
		{
			get
			{
				if (maxWidth > 0f)
				{
					float width = 0f;
					ILayoutElement[] elements = GetComponents<ILayoutElement>();
					for (int i = 0; i < elements.Length; i++)
					{
						if ((object)elements[i] != this)
						{
							width = Mathf.Max(elements[i].minWidth, width);
						}
					}
					// Takes the largest minWidth of the other layout providers, capped: maxWidth
					// 200 with minWidth 250 gives 200, with 150 gives 150.
					return Mathf.Min(maxWidth, width);
				}
				return maxWidth;
			}
			set
			{
				base.preferredWidth = value;
			}
		}

		public override float preferredHeight
		{
			get
			{
				if (maxHeight > 0f)
				{
					float height = 0f;
					ILayoutElement[] elements = GetComponents<ILayoutElement>();
					for (int i = 0; i < elements.Length; i++)
					{
						// Skips itself so only the other components' min sizes count.
						if ((object)elements[i] != this)
						{
							height = Mathf.Max(elements[i].minHeight, height);
						}
					}
					return Mathf.Min(maxHeight, height);
				}
				return maxHeight;
			}
			set
			{
				base.preferredHeight = value;
			}
		}
	}
}
