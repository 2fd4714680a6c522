// Stand-in for the Unity engine's UI layout and scrolling (UnityEngine.UI.dll): LayoutElement, the horizontal, vertical
// and grid layout groups (children keep their own size, except in a grid, and are placed from the top-left corner by
// padding and spacing), ContentSizeFitter, LayoutRebuilder (the canvas update lays every hierarchy out each frame), and
// ScrollRect (dragging moves the content; velocity, inertia and onValueChanged in LateUpdate; no elastic bounds).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public virtual float minWidth { get; set; } = -1;
        public virtual float minHeight { get; set; } = -1;
        public virtual float preferredWidth { get; set; } = -1;
        public virtual float preferredHeight { get; set; } = -1;
        public virtual int layoutPriority { get; set; } = 1;
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        public RectOffset padding { get; set; } = new RectOffset();

        protected RectTransform rectTransform { get { return transform as RectTransform; } }

        /// <summary>The active RectTransform children, in sibling order.</summary>
        protected List<RectTransform> rectChildren
        {
            get
            {
                List<RectTransform> list = new List<RectTransform>();
                foreach (Transform c in transform)
                    if (c is RectTransform && c.gameObject.activeInHierarchy) list.Add((RectTransform)c);
                return list;
            }
        }

        /// <summary>
        /// The minimum size here is just the preferred size, unlike Unity, whose layout groups
        /// build the minimum from the children's minimum sizes.
        /// </summary>
        public virtual float minWidth { get { return preferredWidth; } }
        public virtual float minHeight { get { return preferredHeight; } }
        public abstract float preferredWidth { get; }
        public abstract float preferredHeight { get; }
        public virtual int layoutPriority { get { return 0; } }

        internal abstract void SetLayout();

        /// <summary>Anchors the child at the top-left corner, 'left' and 'top' in from it, with the given size.</summary>
        protected static void Place(RectTransform child, float left, float top, Vector2 size)
        {
            child.anchorMin = child.anchorMax = new Vector2(0, 1);
            child.sizeDelta = size;
            child.anchoredPosition = new Vector2(left + size.x * child.pivot.x, -(top + size.y * (1 - child.pivot.y)));
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }

        bool IsVertical { get { return this is VerticalLayoutGroup; } }

        float Total(bool width)
        {
            bool along = width != IsVertical;
            float sum = 0, max = 0;
            List<RectTransform> children = rectChildren;
            foreach (RectTransform c in children)
            {
                // This sums the children's current rects, not their preferred sizes as Unity does,
                // so a read before the children are sized uses their old sizes.
                float s = width ? c.rect.width : c.rect.height;
                sum += s;
                max = Math.Max(max, s);
            }
            float pad = width ? padding.left + padding.right : padding.top + padding.bottom;
            return pad + (along ? sum + spacing * Math.Max(0, children.Count - 1) : max);
        }

        public override float preferredWidth { get { return Total(true); } }
        public override float preferredHeight { get { return Total(false); } }

        internal override void SetLayout()
        {
            float pos = IsVertical ? padding.top : padding.left;
            foreach (RectTransform c in rectChildren)
            {
                Vector2 size = c.rect.size;
                if (IsVertical) Place(c, padding.left, pos, size);
                else Place(c, pos, padding.top, size);
                pos += (IsVertical ? size.y : size.x) + spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
        public Axis startAxis { get; set; }
        public Constraint constraint { get; set; }
        /// <summary>
        /// Nothing here keeps constraintCount at 1 or more, unlike Unity, whose setter raises a
        /// smaller value to 1; a fixed count of 0 makes the integer division in Count throw.
        /// </summary>
        public int constraintCount { get; set; } = 2;

        void Count(int n, out int cols, out int rows)
        {
            if (constraint == Constraint.FixedRowCount)
            {
                rows = constraintCount;
                cols = (n + rows - 1) / rows;
                return;
            }
            cols = constraint == Constraint.FixedColumnCount ? constraintCount
                : Math.Max(1, (int)((rectTransform.rect.width - padding.left - padding.right + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
            rows = (n + cols - 1) / cols;
        }

        public override float preferredWidth
        {
            // With the Flexible constraint the column count comes from the current width here,
            // unlike Unity, which prefers the square root of the child count rounded up (10
            // children give 4 columns).
            get { int cols, rows; Count(rectChildren.Count, out cols, out rows); return padding.left + padding.right + cols * cellSize.x + Math.Max(0, cols - 1) * spacing.x; }
        }

        public override float preferredHeight
        {
            get { int cols, rows; Count(rectChildren.Count, out cols, out rows); return padding.top + padding.bottom + rows * cellSize.y + Math.Max(0, rows - 1) * spacing.y; }
        }

        internal override void SetLayout()
        {
            List<RectTransform> children = rectChildren;
            int cols, rows;
            Count(children.Count, out cols, out rows);
            for (int i = 0; i < children.Count; i++)
            {
                int x = startAxis == Axis.Horizontal ? i % cols : i / rows;
                int y = startAxis == Axis.Horizontal ? i / cols : i % rows;
                Place(children[i], padding.left + x * (cellSize.x + spacing.x), padding.top + y * (cellSize.y + spacing.y), cellSize);
            }
        }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }

        /// <summary>Sets the size on each fitted axis to the object's min size, or the larger of its min and preferred sizes.</summary>
        internal void SetLayout()
        {
            Fit(RectTransform.Axis.Horizontal, horizontalFit);
            Fit(RectTransform.Axis.Vertical, verticalFit);
        }

        void Fit(RectTransform.Axis axis, FitMode mode)
        {
            if (mode == FitMode.Unconstrained) return;
            bool h = axis == RectTransform.Axis.Horizontal;
            float min = Property(e => h ? e.minWidth : e.minHeight);
            float size = mode == FitMode.MinSize ? min : Math.Max(min, Property(e => h ? e.preferredWidth : e.preferredHeight));
            ((RectTransform)transform).SetSizeWithCurrentAnchors(axis, size);
        }

        /// <summary>The largest value (0 if none) among the enabled layout elements of the highest layoutPriority that give one; a value below 0 gives none.</summary>
        float Property(Func<ILayoutElement, float> property)
        {
            float value = 0;
            int priority = int.MinValue;
            foreach (ILayoutElement e in GetComponents<ILayoutElement>())
            {
                Behaviour b = e as Behaviour;
                if ((b != null && !b.isActiveAndEnabled) || e.layoutPriority < priority) continue;
                float v = property(e);
                if (v < 0) continue;
                value = e.layoutPriority > priority ? v : Math.Max(value, v);
                priority = e.layoutPriority;
            }
            return value;
        }
    }

    public class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { Layout(layoutRoot); }

        /// <summary>Children first, so a fitted child has its size before its parent's group places it.</summary>
        internal static void Layout(Transform t)
        {
            // Unity computes sizes children first but sets them parent first, horizontal axis
            // before vertical; this stub runs each object's fitters and groups in one pass after
            // its children.
            if (!t.gameObject.activeInHierarchy) return;
            foreach (Transform c in t) Layout(c);
            if (!(t is RectTransform)) return;
            foreach (ContentSizeFitter f in t.GetComponents<ContentSizeFitter>())
                if (f.isActiveAndEnabled) f.SetLayout();
            foreach (LayoutGroup g in t.GetComponents<LayoutGroup>())
                if (g.isActiveAndEnabled) g.SetLayout();
        }
    }

    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        bool m_Dragging;
        Vector2 m_CursorStart, m_ContentStart, m_PrevPosition;

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        public Vector2 velocity { get; set; }

        RectTransform viewRect { get { return viewport != null ? viewport : (RectTransform)transform; } }

        /// <summary>0 at the left and bottom, 1 at the right and top, for content anchored at its top-left.</summary>
        public Vector2 normalizedPosition
        {
            get
            {
                Vector2 hidden = content.rect.size - viewRect.rect.size;
                Vector2 p = content.anchoredPosition;
                return new Vector2(hidden.x > 0 ? -p.x / hidden.x : 0, hidden.y > 0 ? 1 - p.y / hidden.y : 0);
            }
        }

        Vector2 LocalCursor(PointerEventData e)
        {
            Vector2 p;
            // The conversion's result is dropped here, unlike Unity's ScrollRect, which ignores a
            // drag whose point cannot be converted into the view rect.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, e.position, e.pressEventCamera, out p);
            return p;
        }

        void Move(Vector2 p)
        {
            Vector2 now = content.anchoredPosition;
            if (!horizontal) p.x = now.x;
            if (!vertical) p.y = now.y;
            content.anchoredPosition = p;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            m_Dragging = true;
            velocity = Vector2.zero;
            m_CursorStart = LocalCursor(eventData);
            m_ContentStart = content.anchoredPosition;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (m_Dragging) Move(m_ContentStart + (LocalCursor(eventData) - m_CursorStart));
        }

        public virtual void OnEndDrag(PointerEventData eventData) { m_Dragging = false; }

        protected virtual void LateUpdate()
        {
            if (content == null) return;
            float dt = Time.unscaledDeltaTime;
            if (m_Dragging)
            {
                // The velocity here is the raw change per frame, unlike Unity, which blends the
                // new value in with a weight of ten times the frame time.
                if (dt > 0) velocity = (content.anchoredPosition - m_PrevPosition) / dt;
            }
            else if (velocity != Vector2.zero)
            {
                velocity = inertia ? velocity * (float)Math.Pow(decelerationRate, dt) : Vector2.zero;
                // The stop below 1 is tested on the whole vector here, unlike Unity, which decays
                // and zeroes each axis on its own.
                if (velocity.magnitude < 1) velocity = Vector2.zero;
                Move(content.anchoredPosition + velocity * dt);
            }
            if (content.anchoredPosition != m_PrevPosition)
            {
                onValueChanged.Invoke(normalizedPosition);
                m_PrevPosition = content.anchoredPosition;
            }
        }
    }
}
