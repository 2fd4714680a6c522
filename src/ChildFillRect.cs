/*
 * Arranges the children of this RectTransform into columns. Each child gets a square cell whose
 * side is the child's diagonal. Cells stack upward from y zero, then the parent's width is set to
 * the width used. Nothing happens until FillAllChild is called, because Start is empty.
 */
using UnityEngine;

public class ChildFillRect : MonoBehaviour
{
    RectTransform rectTransform;
     
    private void Start()
    {

    }

    public void FillAllChild()
    {
        this.rectTransform = this.GetComponent<RectTransform>();
        Vector2 position = new Vector2();
        Vector2 cellSize = new Vector2();
        float columnX = 0.0f;
        float rowY = 0.0f;
        float columnWidth = 0.0f;
        Vector2 areaSize = this.rectTransform.sizeDelta;
        int childCount = this.rectTransform.childCount;
        int spacingX = 2;
        int spacingY = 2;
        for (int i = 0; i < childCount; ++i)
        {
            RectTransform childRect = this.rectTransform.GetChild(i) as RectTransform;
            Vector2 childSize = childRect.sizeDelta;
            float diagonal = Mathf.Sqrt(childSize.x * childSize.x + childSize.y * childSize.y);
            cellSize.x = diagonal;
            cellSize.y = diagonal;
            // A child stays in the current column if its cell plus spacing fits within the
            // parent's height. Otherwise a new column starts 2 units past the widest cell so far.
            // Example: height 100 with 50-unit cells. The first cell is centred at y 25 and rowY
            // becomes 52. The second needs 52+2+50=104, which is over 100, so it starts a new
            // column at x 52.
            if (rowY + spacingY + cellSize.y <= areaSize.y)
            {
                position.x = columnX + cellSize.x / 2f;
                position.y = rowY + cellSize.y / 2f;
                childRect.anchoredPosition = position;
                rowY = rowY + spacingY + cellSize.y;
            }
            else
            {
                columnX = columnX + columnWidth + spacingX;
                rowY = 0.0f;
                columnWidth = 0.0f;
                position.x = columnX + cellSize.x / 2f;
                position.y = rowY + cellSize.y / 2f;
                childRect.anchoredPosition = position;
                rowY = rowY + spacingY + cellSize.y;
            }
            // columnWidth holds the widest cell in the current column. The next column uses it as
            // its offset.
            if (columnWidth < cellSize.x)
                columnWidth = cellSize.x;
        }
        // The new width is the right edge of the last column plus a 10-unit margin. The height is
        // left unchanged.
        float totalWidth = columnX + columnWidth + 10f;
        position.x = totalWidth;
        position.y = this.rectTransform.sizeDelta.y;
        this.rectTransform.sizeDelta = position;
    }
}
