/*
 * Shows a long list through a small, fixed pool of child RectTransforms under a ScrollRect's
 * content, moving children that scroll off one end to the other end. Awake finds the ScrollRect,
 * its content, the content's LayoutGroup and ContentSizeFitter, pins the content pivot to the
 * start edge, and subscribes OnValueChanged. On each scroll event the moved child changes sibling
 * order, and the layout group's left or top padding grows or shrinks by one item plus spacing so
 * the layout keeps the other children in place. Each move reports a new 1-based data index to the
 * callback registered for that child slot. Callers register one callback per child, then call
 * SetMaxItemCount; Init runs lazily on the first scroll and snapshots the layout values that
 * _Reset and the jump methods rely on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// 支持GridLayoutGroup、HorizontalLayoutGroup、VerticalLayoutGroup
/// </summary>
public class InfiniteScrollView : MonoBehaviour
{
    /// <summary>
    /// Snapshot of layout values taken in Init and GetItem; _Reset restores from it, and
    /// ShowItemInTop and ShowItemInBottom compute sizes and offsets from it.
    /// </summary>
    private class ResetInfo
    {
        public float spacingX; //横向间隔
        public float spacingY; //纵向间隔
        public Vector2 itemSizeDelta; //元素大小
        public Vector2 contentSizeDelta; //Content尺寸
        public Vector2 contentAnchoredPosition; //Content边框距离
        /// <summary>
        /// Set in Init to the ScrollRect's own sizeDelta plus the viewport's sizeDelta, which
        /// equals the viewport's size when the viewport stretches over an unstretched scroll rect.
        /// </summary>
        public Vector2 viewPortSizeDelta; //Viewport尺寸
        public Vector2 viewPortanchoredPosition; //Viewport边框距离
        public RectOffset padding = new RectOffset(); // 滑动区域的padding
        /// <summary>
        /// Built from the content's children in their sibling order on the first GetItem call and
        /// kept in that order afterwards. Its index is the "real index" (child slot) that GetItem,
        /// ItemIndexChange and the callback list all share.
        /// </summary>
        public List<RectTransform> itemList; //Content上的元素
    }

    public class ScrollViewEvent : UnityEvent<int>
    {
    }


    /// <summary>
    /// LayoutGroup类型
    /// </summary>
    private enum LayoutGroupType
    {
        /// <summary>
        /// None is left when the content's layout group is not exactly one of these three types;
        /// the GetType equality tests in Awake do not match subclasses.
        /// </summary>
        None = 0, Grid = 1, Horizontal = 2, Vertical = 3
    }

    public ScrollViewEvent valueChange = new ScrollViewEvent();   //值改变事件

    /// <summary>
    /// Zero-based data index of the item in the first active slot; the MoveTo methods step it by
    /// one per moved child.
    /// </summary>
    int mFirstItemIndex;    // 第一个元素，要显示的对象的下标
    /// <summary>
    /// -1 marks "not yet set"; the first SetMaxItemCount call replaces it with the child count.
    /// </summary>
    int mActiveItemCount = -1;   // 活动对象数量
    /// <summary>
    /// Total number of data items, stored at the end of SetMaxItemCount. The scroll loops stop
    /// recycling forward once mFirstItemIndex + mChildCount reaches it.
    /// </summary>
    int mMaxItemCount;   // 最大对象数量
    ResetInfo mResetInfo = new ResetInfo();
    /// <summary>
    /// Kept in the same order as the children's sibling order, so index 0 is always the first (top
    /// or left) active child and the last index the final one.
    /// </summary>
    List<RectTransform> mActiveChildrenList = new List<RectTransform>(); // 当前活动中，显示在视口的子对象
    RectTransform mContentTran; //Content
    ScrollRect mScrollRect; //ScrollRect
    LayoutGroup mLayoutGroup; //LayoutGroup
    GridLayoutGroup mGridLayoutGroup; //GridLayoutGroup
    HorizontalLayoutGroup mHorizontalLayoutGroup; //HorizontalLayoutGroup
    VerticalLayoutGroup mVerticalLayoutGroup; //VerticalLayoutGroup
    ContentSizeFitter mContentSizeFitter; //ContentSizeFitter
    LayoutGroupType mLayoutGroupType; //LayoutGroup类型

    /// <summary>
    /// Per child slot, the 1-based data index the slot currently shows; ItemIndexChange compares
    /// against it to skip unchanged notifications.
    /// </summary>
    int[] itemCurrIndexArr; //显示的元素的下标
    /// <summary>
    /// One callback per child slot, in registration order; slot n is served by the nth callback,
    /// which receives a 1-based data index.
    /// </summary>
    List<UnityAction<int>> mUnityActionList = new List<UnityAction<int>>(); //改变元素下标触发的事件
    /// <summary>
    /// Size of the pool, read from the content's child count in SetMaxItemCount and GetItem; the
    /// data index modulo this value gives the child slot.
    /// </summary>
    int mChildCount; //子对象数量

    /// <summary>
    /// Float copy of padding.left, so repeated width-plus-spacing steps accumulate without being
    /// truncated to int between steps.
    /// </summary>
    float mExtentX = 0; //水平方向的扩展
    float mExtentY = 0; //垂直方向的扩展

    /// <summary>
    /// Set only by Init; OnValueChanged checks it so the snapshot is taken on the first scroll
    /// event.
    /// </summary>
    bool mIsInit; //是否初始化

    /// <summary>
    /// Each early return leaves the scroll listener unregistered, so without a ScrollRect, a layout
    /// group and a ContentSizeFitter the component never recycles anything.
    /// </summary>
    void Awake()
    {
        mScrollRect = GetComponent<ScrollRect>();
        if (mScrollRect == null) return;
        mContentTran = mScrollRect.content;
        mLayoutGroup = mContentTran.GetComponent<LayoutGroup>();
        if (mLayoutGroup == null) return;
        mContentSizeFitter = mContentTran.GetComponent<ContentSizeFitter>();
        if (mContentSizeFitter == null) return;

        // Grid content gets a top-left pivot, horizontal content a left-edge pivot, and vertical
        // content a top-edge pivot. Measured from that edge, anchoredPosition reads as the
        // scrolled distance, which is what the threshold tests in OnValueChanged compare against.
        if (mLayoutGroup.GetType() == typeof(GridLayoutGroup))
        {
            mLayoutGroupType = LayoutGroupType.Grid;
            mGridLayoutGroup = mLayoutGroup as GridLayoutGroup;
            mContentTran.pivot = new Vector2(0, 1);
        }
        else if (mLayoutGroup.GetType() == typeof(HorizontalLayoutGroup))
        {
            mLayoutGroupType = LayoutGroupType.Horizontal;
            mHorizontalLayoutGroup = mLayoutGroup as HorizontalLayoutGroup;
            mContentTran.pivot = new Vector2(0, mContentTran.pivot.y);
        }
        else if (mLayoutGroup.GetType() == typeof(VerticalLayoutGroup))
        {
            mLayoutGroupType = LayoutGroupType.Vertical;
            mVerticalLayoutGroup = mLayoutGroup as VerticalLayoutGroup;
            mContentTran.pivot = new Vector2(mContentTran.pivot.x, 1);
        }

        // The ScrollRect's value change is the only driver of recycling; everything in
        // OnValueChanged runs from this listener.
        UnityAction<Vector2> valueChangedAction = new UnityAction<Vector2>(OnValueChanged);
        mScrollRect.onValueChanged.AddListener(valueChangedAction);
    }

    /// <summary>
    /// 初始化SV
    /// </summary>
    public void Init()
    {
        // Content size, position and padding are captured before any recycling rewrites the
        // padding, so _Reset and ResetPadding can return to the original layout.
        mResetInfo.contentSizeDelta = mContentTran.sizeDelta;
        mResetInfo.contentAnchoredPosition = mContentTran.anchoredPosition;
        mResetInfo.padding.left = mLayoutGroup.padding.left;
        mResetInfo.padding.right = mLayoutGroup.padding.right;
        mResetInfo.padding.top = mLayoutGroup.padding.top;
        mResetInfo.padding.bottom = mLayoutGroup.padding.bottom;

        if (mLayoutGroup.GetType() == typeof(GridLayoutGroup))
        {
            mResetInfo.spacingX = mGridLayoutGroup.spacing.x;
            mResetInfo.spacingY = mGridLayoutGroup.spacing.y;
            // Grid copies both paddings into the extents; the horizontal and vertical branches
            // seed only the extent for their own axis.
            ResetExtent();
        }
        else if (mLayoutGroup.GetType() == typeof(HorizontalLayoutGroup))
        {
            mExtentX = mHorizontalLayoutGroup.padding.left;
            mResetInfo.spacingX = mHorizontalLayoutGroup.spacing;
        }
        else if (mLayoutGroup.GetType() == typeof(VerticalLayoutGroup))
        {
            mExtentY = mVerticalLayoutGroup.padding.top;
            mResetInfo.spacingY = mVerticalLayoutGroup.spacing;

        }

        // Brings the content layout up to date now instead of at the end of the frame.
        LayoutRebuilder.ForceRebuildLayoutImmediate(mContentTran);  //强制重算布局

        // Example: a scroll rect 400 high whose stretched viewport has sizeDelta.y of -20 gives a
        // stored viewport height of 380.
        mResetInfo.viewPortSizeDelta.x = (transform as RectTransform).sizeDelta.x + mScrollRect.viewport.sizeDelta.x;
        mResetInfo.viewPortSizeDelta.y = (transform as RectTransform).sizeDelta.y + mScrollRect.viewport.sizeDelta.y;
        mResetInfo.viewPortanchoredPosition.x = mScrollRect.viewport.anchoredPosition.x;
        mResetInfo.viewPortanchoredPosition.y = mScrollRect.viewport.anchoredPosition.y;

        mIsInit = true;
    }


    /// <summary>
    /// SV值改变调用
    /// </summary>
    /// <param name="vect2"></param>
    void OnValueChanged(Vector2 vect2)
    {
        // The first scroll event triggers the snapshot, so Init needs the layout in its original
        // state when scrolling first happens.
        if (mIsInit == false)
            Init();

        // Direction comes from the sign of ScrollRect.velocity, not from the normalized position
        // passed in. The early returns inside each direction branch end the whole method.
        if (mActiveItemCount == 0) return;

        if (this.mLayoutGroupType == LayoutGroupType.Grid)
        {
            //向左
            if (mScrollRect.velocity.x != 0)
            {
                if (mScrollRect.velocity.x < 0)
                {
                    if (mFirstItemIndex + mChildCount >= mMaxItemCount) return;

                    // Scrolling left makes anchoredPosition.x negative. Once it passes the left
                    // padding by more than the first child's width, that child is fully out of
                    // view, so one column (constraintCount children) moves to the end and the left
                    // padding grows by width plus spacing.
                    while (mContentTran.anchoredPosition.x + mExtentX < -mActiveChildrenList[0].sizeDelta.x && mFirstItemIndex + mChildCount < mMaxItemCount)
                    {
                        for (int i = 0; i < mGridLayoutGroup.constraintCount; i++)
                        {
                            var itemTran = mActiveChildrenList[0];
                            MoveToNext_X(itemTran);
                        }
                        ChangeExtentX(mActiveChildrenList[0].sizeDelta.x + mResetInfo.spacingX);
                    }
                }
                //向右
                else
                {
                    // At data index 0 there is nothing before the window to bring back.
                    if (mFirstItemIndex == 0) return;

                    // A positive offset past the padding means a gap has opened before the first
                    // child, so one column of trailing children moves to the front and the padding
                    // shrinks by a column width plus spacing.
                    while (mContentTran.anchoredPosition.x + mExtentX > 0 && mFirstItemIndex > 0)
                    {
                        for (int i = 0; i < mGridLayoutGroup.constraintCount; i++)
                        {
                            int lastIndex = mActiveChildrenList.Count - 1;
                            var itemTran = mActiveChildrenList[lastIndex];
                            MoveToPrevious_X(itemTran);
                        }
                        ChangeExtentX(-mActiveChildrenList[0].sizeDelta.x - mResetInfo.spacingX);
                    }
                }
            }

            if (mScrollRect.velocity.y != 0)
            {
                //向上
                if (mScrollRect.velocity.y > 0)
                {
                    if (mFirstItemIndex + mChildCount >= mMaxItemCount) return;

                    // Scrolling up makes anchoredPosition.y positive. Once it passes the top
                    // padding by more than a row height, the top row has left the viewport and
                    // moves to the bottom, and the top padding grows by a row height plus spacing.
                    while (mContentTran.anchoredPosition.y - mExtentY > mActiveChildrenList[0].sizeDelta.y && mFirstItemIndex + mChildCount < mMaxItemCount)
                    {
                        for (int i = 0; i < mGridLayoutGroup.constraintCount; i++)
                        {
                            var itemTran = mActiveChildrenList[0];
                            MoveToNext_Y(itemTran);
                        }
                        ChangeExtentY(mActiveChildrenList[0].sizeDelta.y + mResetInfo.spacingY);
                    }
                }
                //向下
                else
                {
                    if (mFirstItemIndex == 0) return;

                    // A position above the top padding exposes a gap over the first row, so a row
                    // of trailing children moves back to the top.
                    while (mContentTran.anchoredPosition.y - mExtentY < 0 && mFirstItemIndex > 0)
                    {
                        for (int i = 0; i < mGridLayoutGroup.constraintCount; i++)
                        {
                            int lastIndex = mActiveChildrenList.Count - 1;
                            var itemTran = mActiveChildrenList[lastIndex];
                            MoveToPrevious_Y(itemTran);
                        }
                        ChangeExtentY(-mActiveChildrenList[0].sizeDelta.y - mResetInfo.spacingY);
                    }
                }
            }
        }

        if (this.mLayoutGroupType == LayoutGroupType.Horizontal)
        {
            // Only horizontal motion matters here; a zero x velocity ends the method.
            if (mScrollRect.velocity.x == 0) return;

            //向左
            if (mScrollRect.velocity.x < 0)
            {
                if (mFirstItemIndex + mChildCount >= mMaxItemCount) return;

                // Same test as the grid's left-scroll branch, but one child per step, and the
                // padding grows by the moved child's own width plus spacing.
                while (mContentTran.anchoredPosition.x + mExtentX < -mActiveChildrenList[0].sizeDelta.x && mFirstItemIndex + mChildCount < mMaxItemCount)
                {
                    var itemTran = mActiveChildrenList[0];
                    MoveToNext_X(itemTran);
                    ChangeExtentX(itemTran.sizeDelta.x + mResetInfo.spacingX);
                }
            }
            //向右
            else
            {
                if (mFirstItemIndex == 0) return;

                // Children move from the end to the front until no gap shows before the first one
                // or data index 0 is reached.
                while (mContentTran.anchoredPosition.x + mExtentX > 0 && mFirstItemIndex > 0)
                {
                    int lastIndex = mActiveChildrenList.Count - 1;
                    var itemTran = mActiveChildrenList[lastIndex];
                    MoveToPrevious_X(itemTran);
                    ChangeExtentX(-itemTran.sizeDelta.x - mResetInfo.spacingX);
                }
            }
        }

        if (this.mLayoutGroupType == LayoutGroupType.Vertical)
        {
            if (mScrollRect.velocity.y == 0) return;

            //向上
            if (mScrollRect.velocity.y > 0)
            {
                if (mFirstItemIndex + mChildCount >= mMaxItemCount) return;

                // Example: height 100, spacing 10, top padding 0, content scrolled to y 120. Since
                // 120 - 0 > 110, the first child moves to the end and the padding becomes 110.
                // Then 120 - 110 = 10 is not above 110, so the loop stops.
                while (mContentTran.anchoredPosition.y - mVerticalLayoutGroup.padding.top > mActiveChildrenList[0].sizeDelta.y + mResetInfo.spacingY && mFirstItemIndex + mChildCount < mMaxItemCount)
                {
                    var itemTran = mActiveChildrenList[0];
                    MoveToNext_Y(itemTran);
                    ChangeExtentY(itemTran.sizeDelta.y + mResetInfo.spacingY);
                }
            }
            //向下
            else
            {
                // Continuing the example: if y drops to 100, then 100 - 110 < 0, so the last child
                // moves back to the front and the padding returns to 0. The loop condition alone
                // stops it at data index 0.
                while (mFirstItemIndex > 0 && mContentTran.anchoredPosition.y - mVerticalLayoutGroup.padding.top < 0)
                {
                    int lastIndex = mActiveChildrenList.Count - 1;
                    var itemTran = mActiveChildrenList[lastIndex];
                    MoveToPrevious_Y(itemTran);
                    ChangeExtentY(-itemTran.sizeDelta.y - mResetInfo.spacingY);
                }
            }
        }
    }

    /// <summary>
    /// 设置元素总数量
    /// </summary>
    public void SetMaxItemCount(int maxItemCount)
    {
        // The pool size is re-read from the content on every call.
        mChildCount = mContentTran.childCount;

        mActiveItemCount = mActiveItemCount == -1 ? mChildCount : mActiveItemCount;

        // A negative count only records the child count and the initial active count; lists and
        // the stored maximum stay untouched.
        if (maxItemCount < 0) return;

        // Created once, with each slot showing its own position as a 1-based index
        // (1..childCount).
        if (itemCurrIndexArr == null)
        {
            itemCurrIndexArr = new int[mChildCount];
            for (int i = 0; i < itemCurrIndexArr.Length; i++)
            {
                itemCurrIndexArr[i] = i + 1;
            }
        }

        if (maxItemCount > mActiveItemCount)
        {
            //max变小
            if (maxItemCount < mMaxItemCount && mFirstItemIndex + mChildCount > maxItemCount)
            {
                float extent = 0;
                // Example: 10 children, first index 30, new maximum 35. i runs 40, 39, 38, 37, 36,
                // so five trailing children move to the front and the first index ends at 25,
                // giving a window of 25..34.
                for (int i = mFirstItemIndex + mChildCount; i > maxItemCount; i--)
                {
                    var realIndex = GetRealIndex(i - 1);
                    var curItemTran = GetItem(realIndex);
                    extent += curItemTran.sizeDelta.y;
                    MoveToPrevious_Y(curItemTran);
                }
                // Top padding is then recomputed from the new first index, and the extents and
                // layout are refreshed to match.
                CalcLayoutBottom();

                ResetExtent();
                ForceRebuildLayoutImmediate();
            }
            //活动对象数小于展示的对象数
            if (mActiveItemCount != mChildCount)
            {
                var count = Mathf.Min(maxItemCount, mChildCount);

                for (int i = mActiveItemCount; i < count; i++)
                {
                    var item = GetItem(i);
                    item.gameObject.SetActive(true);
                    item.SetSiblingIndex(i);
                }

                mActiveItemCount = count;
            }

        }
        else
        {
            // With fewer data items than children, the surplus children at the end of the pool are
            // hidden and the view restarts from data index 0.
            if (maxItemCount < mChildCount)
            {
                for (int i = 0; i < mChildCount - maxItemCount; i++)
                {
                    GetItem(mChildCount - i - 1).gameObject.SetActive(false);
                }

                mActiveItemCount = maxItemCount;
                mFirstItemIndex = 0;

                ResetSV();
            }
        }

        //更新mActiveTran
        mActiveChildrenList.Clear();
        // The active list is rebuilt from the first mActiveItemCount children in current sibling
        // order.
        for (int i = 0; i < mActiveItemCount; i++)
        {
            mActiveChildrenList.Add(mContentTran.GetChild(i) as RectTransform);
        }

        mMaxItemCount = maxItemCount;
    }
  
    /// <summary>
    /// 获得单页元素数量
    /// </summary>
    public int GetItemCountPerPage()
    {
        // Returns the pool size, not the number of rows that fit in the viewport.
        return mChildCount;
    }

    /// <summary>
    /// 获得第一个元素的下标
    /// </summary>
    public int GetFirstItemIndex()
    {
        return mFirstItemIndex;
    }

    /// <summary>
    /// 注册元素下标改变触发的事件
    /// </summary>
    public void RegiseterGameObjectIndexChange(UnityAction<int> ua)
    {
        // Register one callback per child, in child order, before SetMaxItemCount or any
        // scrolling; slot lookups index straight into this list.
        mUnityActionList.Add(ua);
    }

    /// <summary>
    /// 重置，将显示变成从头
    /// </summary>
    public void ResetSV()
    {
        // Lays the list out again from data index 0 with the current number of active children.
        _Reset(mActiveItemCount);
    }


    //跳转到某数据
    public void ShowItemInTop(int index)
    {
        // Assumes a single vertical column of equal-height items, using the first child's size.
        // Example: 50 items of height 100, spacing 10, padding 5 and 5 give a total length of
        // 50*110 - 10 + 10 = 5500.
        StopScroll();

        //总长度
        float totalLength = mMaxItemCount * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) - mResetInfo.spacingY +
            mResetInfo.padding.top + mResetInfo.padding.bottom;

        //总长小于视野长
        if (totalLength < mResetInfo.viewPortSizeDelta.y) return;

        // A list shorter than the viewport needs no jump and is left as is.
        index = Mathf.Min(index, mMaxItemCount);

        Vector2 pos;
        RectTransform itemTran, preItemTran;

        //从上往下排列
        if (index + mActiveItemCount <= mMaxItemCount)
        {
            // Case where the pool can show index..index+active-1 without passing the end. Example:
            // index 20, 10 active: content height is 30*110 - 10 + 10 = 3300, and the item's top
            // sits at 20*110 + 5 = 2205.
            float contentSizeDeltaY = (index + mActiveItemCount) * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) - mResetInfo.spacingY +
            mResetInfo.padding.top + mResetInfo.padding.bottom;
            //index+ActiveItemCount位置距离顶部
            float anchoredPositionY = index * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) + mResetInfo.padding.top;

            //SizeDelta大于滑出范围
            if (contentSizeDeltaY > anchoredPositionY + mResetInfo.viewPortanchoredPosition.y + (transform as RectTransform).sizeDelta.y)
            {
                pos.x = mContentTran.anchoredPosition.x;
                pos.y = anchoredPositionY;
                mContentTran.anchoredPosition = pos;

                pos.x = mContentTran.sizeDelta.x;
                pos.y = contentSizeDeltaY;
                mContentTran.sizeDelta = pos;

            }
            else
            {
                pos.x = mContentTran.sizeDelta.x;
                pos.y = contentSizeDeltaY;
                mContentTran.sizeDelta = pos;

                pos.x = mContentTran.anchoredPosition.x;
                pos.y = contentSizeDeltaY - mResetInfo.viewPortSizeDelta.y;
                mContentTran.anchoredPosition = pos;
            }

            // The top padding stands in for all data items above the window, so the layout group
            // puts the first pooled child at the item's offset.
            mLayoutGroup.padding.top = (int)anchoredPositionY;
            ResetExtent();

            //获得排序应得下标
            mFirstItemIndex = index;
            // Each pooled child gets the data index i, sibling position i - index and an
            // active-list slot, and is placed spacing plus height below the previous one.
            for (int i = index; i < index + mActiveItemCount; i++)
            {
                //得到真实下标
                var realIndex = i % mChildCount;
                //获得Item
                itemTran = GetItem(realIndex);
                //设置层级
                itemTran.SetSiblingIndex(i - index);
                //加入活动根节点列表
                mActiveChildrenList[(i - index)] = itemTran;
                //触发下标更改
                ItemIndexChange(realIndex, i);

                //设置位置
                if (i == 0)
                {
                    pos.x = itemTran.anchoredPosition.x;
                    pos.y = mResetInfo.padding.top;
                    itemTran.anchoredPosition = pos;
                }
                else
                {
                    preItemTran = GetItem((i - 1) % mChildCount);
                    pos.x = itemTran.anchoredPosition.x;
                    pos.y = preItemTran.anchoredPosition.y - mResetInfo.spacingY - preItemTran.sizeDelta.y;
                    itemTran.anchoredPosition = pos;
                }
            }

        }
        //从下往上排列
        else
        {
            //总长
            float contentSizeDeltaY = totalLength;
            //index位置距离顶部
            float anchoredPositionY = index * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) + mResetInfo.padding.top;
            //从上往上排列的padding.top,换算
            mLayoutGroup.padding.top = (int)(anchoredPositionY - (index + mActiveItemCount - mMaxItemCount) * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY));
            ResetExtent();

            mFirstItemIndex = mMaxItemCount - mActiveItemCount;

            if (contentSizeDeltaY > anchoredPositionY + mResetInfo.viewPortanchoredPosition.y + (transform as RectTransform).sizeDelta.y)
            {
                pos.x = mContentTran.anchoredPosition.x;
                pos.y = anchoredPositionY;
                mContentTran.anchoredPosition = pos;

                pos.x = mContentTran.sizeDelta.x;
                pos.y = contentSizeDeltaY;
                mContentTran.sizeDelta = pos;
            }
            else
            {
                pos.x = mContentTran.sizeDelta.x;
                pos.y = contentSizeDeltaY;
                mContentTran.sizeDelta = pos;

                pos.x = mContentTran.anchoredPosition.x;
                pos.y = contentSizeDeltaY - mResetInfo.viewPortSizeDelta.y;
                mContentTran.anchoredPosition = pos;
            }

            // Fills from the last data item upward. The first child placed sits at the content's
            // bottom edge plus bottom padding, and each further one sits spacing plus height above
            // the previous.
            for (int i = 0; i < mActiveItemCount; i++)
            {
                var realIndex = (mMaxItemCount - i - 1) % mChildCount;
                itemTran = GetItem(realIndex);

                itemTran.SetSiblingIndex(mActiveItemCount - i - 1);

                mActiveChildrenList[(mActiveItemCount - i - 1)] = itemTran;

                ItemIndexChange(realIndex, mMaxItemCount - i - 1);

                if (i == 0)
                {
                    pos.x = itemTran.anchoredPosition.x;
                    pos.y = -contentSizeDeltaY + itemTran.pivot.y * itemTran.sizeDelta.y + mResetInfo.padding.bottom;
                    itemTran.anchoredPosition = pos;
                }
                else
                {
                    preItemTran = GetItem((mMaxItemCount - i) % mChildCount);

                    pos.x = itemTran.anchoredPosition.x;
                    pos.y = preItemTran.anchoredPosition.y + mResetInfo.spacingY + preItemTran.sizeDelta.y;
                    itemTran.anchoredPosition = pos;
                }
            }

        }
    }

    /// <summary>
    /// Scrolls so that data item index (1-based) ends at the bottom of the viewport, under the same
    /// single-column, equal-height assumption as ShowItemInTop.
    /// </summary>
    public void ShowItemInBottom(int index)
    {
        StopScroll();

        //总长度
        float totalLength = mMaxItemCount * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) - mResetInfo.spacingY +
            mResetInfo.padding.top + mResetInfo.padding.bottom;

        //总长小于视野长
        if (totalLength < mResetInfo.viewPortSizeDelta.y) return;

        index = Mathf.Min(index, mMaxItemCount);

        Vector2 pos;
        RectTransform itemTran, preItemTran;

        //index距离顶部
        float anchoredPositionY = index * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) - mResetInfo.spacingY +
            mResetInfo.padding.top - mResetInfo.padding.bottom;

        //index之下的总长
        float extentBottom = mMaxItemCount * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) + mResetInfo.padding.top +
           mResetInfo.padding.bottom - anchoredPositionY;

        //index位置距离顶部大于视野
        if (anchoredPositionY > mResetInfo.viewPortSizeDelta.y)
        {
            //index之下要显示的高度大于一页数量
            if (extentBottom + mResetInfo.viewPortSizeDelta.y - mResetInfo.padding.bottom >=
                mActiveItemCount * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) - mResetInfo.itemSizeDelta.y)
            {
                // Example: height 100, spacing 10, padding 5 and 5, viewport 380, 50 items, 10
                // active, index 20. The first index is 19 - ceil(280/110) = 16. The padding
                // becomes 5 + 16*110 = 1765, the content position 5 + 2200 - 380 - 10 = 1815, and
                // the content height 5 + 26*110 + 5 = 2870.
                mFirstItemIndex = index - 1 - Mathf.CeilToInt((mResetInfo.viewPortSizeDelta.y - mResetInfo.itemSizeDelta.y) / (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY));
            }
            else
            {
                // When too little remains below the index to fill the pool, the window is pinned
                // to the last mActiveItemCount items.
                mFirstItemIndex = mMaxItemCount - mActiveItemCount;
            }

            mLayoutGroup.padding.top = (int)(mResetInfo.padding.top + mFirstItemIndex * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY));
            ResetExtent();

            pos.x = mContentTran.anchoredPosition.x;
            pos.y = mResetInfo.padding.top + index * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) - mResetInfo.viewPortSizeDelta.y - mResetInfo.spacingY;
            mContentTran.anchoredPosition = pos;

            pos.x = mContentTran.sizeDelta.x;
            pos.y = mResetInfo.padding.top + (mFirstItemIndex + mActiveItemCount) * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY) + mResetInfo.padding.bottom;
            mContentTran.sizeDelta = pos;

            // Rebinds each pooled child to data index i in sibling order, as in ShowItemInTop.
            for (int i = mFirstItemIndex; i < mFirstItemIndex + mActiveItemCount; i++)
            {
                var realIndex = i % mChildCount;
                //获得Item
                itemTran = GetItem(realIndex);
                //设置层级
                itemTran.SetSiblingIndex(i - mFirstItemIndex);
                //加入活动根节点列表
                mActiveChildrenList[(i - mFirstItemIndex)] = itemTran;
                //触发下标更改
                ItemIndexChange(realIndex, i);

                //设置位置
                if (i == 0)
                {
                    pos.x = itemTran.anchoredPosition.x;
                    pos.y = mResetInfo.padding.top + mFirstItemIndex * (mResetInfo.itemSizeDelta.y + mResetInfo.spacingY);
                    itemTran.anchoredPosition = pos;
                }
                else
                {
                    preItemTran = GetItem((i - 1) % mChildCount);
                    pos.x = itemTran.anchoredPosition.x;
                    pos.y = preItemTran.anchoredPosition.y - mResetInfo.spacingY - preItemTran.sizeDelta.y;
                    itemTran.anchoredPosition = pos;
                }
            }
        }
        else
        {
            // An index whose offset fits within the first viewport just shows the list from the
            // start.
            ResetSV();
        }
    }

    /// <summary>
    /// 强制重建布局,当需要准确得到布局参数时调用
    /// </summary>
    public void ForceRebuildLayoutImmediate()
    {
        LayoutRebuilder.ForceRebuildLayoutImmediate(mContentTran);
    }

    /// <summary>
    /// 插入元素
    /// </summary>
    /// <param name="itemTran"></param>
    public void InsertItem(Transform itemTran, int index)
    {
        // Puts the new child under the content and into the pooled list at the same position, or
        // at the end for a negative index. The list exists only after the first GetItem call; the
        // pool size is re-read on the next SetMaxItemCount.
        itemTran.SetParent(mContentTran, false);

        if (index >= 0)
        {
            mResetInfo.itemList.Insert(index, (itemTran as RectTransform));
            itemTran.SetSiblingIndex(index);
        }
        else
            mResetInfo.itemList.Add((itemTran as RectTransform));
    }

    public void Refresh()
    {
        // Re-invokes each active slot's callback with the data index it already shows, so views
        // reload without moving.
        for (int i = 0; i < mActiveItemCount; i++)
        {
            UnityAction<int> ua = mUnityActionList[i];
            ua(itemCurrIndexArr[i]);
        }
    }




    /// <summary>
    /// 重置,传入MaxCount
    /// </summary>
    /// <param name="count"></param>
    void _Reset(int count)
    {
        // Lays every pooled child out in list order as one column: the first at the original left
        // and top padding, each next one height plus spacing below. Stored indices reset to
        // 1..childCount, and only the first count children are activated and notified.
        mActiveChildrenList.Clear();
        RectTransform itemTran, preItemTran;

        {
            Vector2 pos;

            for (int i = 0; i < mChildCount; i++)
            {
                itemTran = GetItem(i);
                itemTran.SetSiblingIndex(i);

                //排序
                if (i == 0)
                {
                    pos.x = mResetInfo.padding.left;
                    pos.y = mResetInfo.padding.top;
                    itemTran.anchoredPosition = pos;
                }
                else
                {
                    preItemTran = GetItem(i - 1);
                    pos.x = preItemTran.anchoredPosition.x;
                    pos.y = preItemTran.anchoredPosition.y - preItemTran.sizeDelta.y - mResetInfo.spacingY;
                    itemTran.anchoredPosition = pos;
                }

                //更新下标
                itemCurrIndexArr[i] = i + 1;

                if (i < count)
                {
                    mActiveChildrenList.Add(itemTran);
                    itemTran.gameObject.SetActive(true);
                    UnityAction<int> ua = mUnityActionList[i];
                    ua(i + 1);
                }
            }
        }

        // Original padding, content position and size are restored, and the extents are re-synced.
        // Velocity is zeroed so inertia does not carry on from the old position.
        ResetPadding();

        mContentTran.anchoredPosition = mResetInfo.contentAnchoredPosition;
        mContentTran.sizeDelta = mResetInfo.contentSizeDelta;

        ResetExtent();

        StopScroll();

        mFirstItemIndex = 0;
    }
    void ResetPadding()
    {
        mLayoutGroup.padding.left = mResetInfo.padding.left;
        mLayoutGroup.padding.right = mResetInfo.padding.right;
        mLayoutGroup.padding.top = mResetInfo.padding.top;
        mLayoutGroup.padding.bottom = mResetInfo.padding.bottom;
    }

    /// <summary>
    /// 停止滑动
    /// </summary>
    void StopScroll()
    {
        // Zeroing velocity stops inertial motion after a jump or reset; OnValueChanged also reads
        // this value to pick a direction.
        mScrollRect.velocity = Vector2.zero;
    }

    /// <summary>
    /// 当前元素下标改变事件
    /// </summary>
    /// <param name="realIndex"></param>
    /// <param name="index"></param>
    void ItemIndexChange(int realIndex, int index)
    {
        // realIndex is a child slot and index a 0-based data index; slots beyond the array are
        // ignored.
        if (itemCurrIndexArr.Length <= realIndex) return;

        // The callback fires only when the slot's 1-based index actually changes. Example: slot 3
        // moving from data index 13 to 23 stores 24 and calls callback 3 with 24.
        if (itemCurrIndexArr[realIndex] != index + 1)
        {
            itemCurrIndexArr[realIndex] = index + 1;

            UnityAction<int> ua = mUnityActionList[realIndex];
            ua(index + 1);
        }
    }
    void FirstItemIndexChange(int newIndex)
    {
        // Maps a data index to its slot by modulo; with 10 children, data index 23 lands in slot
        // 3.
        var realIndex = GetRealIndex(newIndex);
        ItemIndexChange(realIndex, newIndex);
    }
    int GetRealIndex(int showIndex)
    {
        return showIndex % mChildCount;
    }

    //获得顶部对象
    RectTransform GetTopItem()
    {
        return mActiveChildrenList[0];
    }
    //获得对象
    RectTransform GetItem(int realIndex)
    {
        // On first use, builds the pool from the content's current children after forcing a layout
        // rebuild, and takes the first child's size as the size of every item. The jump methods
        // depend on that size.
        if (mResetInfo.itemList == null)
        {
            mResetInfo.itemList = new List<RectTransform>();

            mChildCount = mContentTran.childCount;

            LayoutRebuilder.ForceRebuildLayoutImmediate(mContentTran);

            if (mChildCount > 0)
            {
                RectTransform item;
                for (int i = 0; i < mChildCount; i++)
                {
                    item = mContentTran.GetChild(i) as RectTransform;

                    mResetInfo.itemList.Add(item);
                }

                mResetInfo.itemSizeDelta = mResetInfo.itemList[0].sizeDelta;
            }

        }

        return mResetInfo.itemList[realIndex];
    }


    //X水平向右移动一个
    void MoveToNext_X(RectTransform rectTrans)
    {
        // Rotates the first active child to the end. Its new data index is computed from the first
        // index before it advances: with 10 children and first index 5, slot 5 shows data index
        // 15.
        if (mLayoutGroupType == LayoutGroupType.Grid)
        {
            mActiveChildrenList.RemoveAt(0);
            mActiveChildrenList.Add(rectTrans);
            rectTrans.SetAsLastSibling();

            FirstItemIndexChange(mFirstItemIndex + mChildCount);

            mFirstItemIndex++;
        }
        else if (mLayoutGroupType == LayoutGroupType.Horizontal)
        {
            mActiveChildrenList.RemoveAt(0);
            mActiveChildrenList.Add(rectTrans);
            rectTrans.SetAsLastSibling();

            FirstItemIndexChange(mFirstItemIndex + mChildCount);

            mFirstItemIndex++;
        }
    }
    //X水平向左移动一个
    void MoveToPrevious_X(RectTransform rectTrans)
    {
        if (mLayoutGroupType == LayoutGroupType.Grid)
        {
            // The last active child moves to the front. The first index decreases before the
            // notification, so the moved slot shows the new first index: from 6 to 5, slot 5
            // reports 6.
            var fIndex = mActiveChildrenList.Count - 1;
            mActiveChildrenList.RemoveAt(fIndex);
            mActiveChildrenList.Insert(0, rectTrans);
            rectTrans.SetAsFirstSibling();
            mFirstItemIndex--;

            FirstItemIndexChange(mFirstItemIndex);
        }
        else if (mLayoutGroupType == LayoutGroupType.Horizontal)
        {
            var fIndex = mActiveChildrenList.Count - 1;
            mActiveChildrenList.RemoveAt(fIndex);
            mActiveChildrenList.Insert(0, rectTrans);
            rectTrans.SetAsFirstSibling();
            mFirstItemIndex--;

            FirstItemIndexChange(mFirstItemIndex);
        }
    }

    //Y垂直向上移动一个
    void MoveToNext_Y(RectTransform rectTrans)
    {
        if (mLayoutGroupType == LayoutGroupType.Grid)
        {
            mActiveChildrenList.RemoveAt(0);
            mActiveChildrenList.Add(rectTrans);
            rectTrans.SetAsLastSibling();

            //数量已超出上限
            if (mFirstItemIndex + mChildCount + 1 > mMaxItemCount)
            {
                rectTrans.gameObject.SetActive(false);
            }
            else
            {
                FirstItemIndexChange(mFirstItemIndex + mChildCount);
            }

            mFirstItemIndex++;
        }
        else if (mLayoutGroupType == LayoutGroupType.Vertical)
        {
            // The slot is rebound before the active list rotates, using the first index before it
            // advances.
            FirstItemIndexChange(mFirstItemIndex + mChildCount);
            ItemIndexChange(mFirstItemIndex % mChildCount, mFirstItemIndex + mChildCount);
            mActiveChildrenList.RemoveAt(0);
            mActiveChildrenList.Add(rectTrans);
            rectTrans.SetAsLastSibling();

            mFirstItemIndex++;
        }
    }
    //Y垂直向下移动一个
    void MoveToPrevious_Y(RectTransform rectTrans)
    {
        if (mLayoutGroupType == LayoutGroupType.Grid)
        {
            var fIndex = mActiveChildrenList.Count - 1;
            mActiveChildrenList.RemoveAt(fIndex);
            mActiveChildrenList.Insert(0, rectTrans);
            rectTrans.SetAsFirstSibling();

            // Re-shows a child that the grid's forward move may have hidden at the end of the
            // list.
            rectTrans.gameObject.SetActive(true);
            mFirstItemIndex--;

            FirstItemIndexChange(mFirstItemIndex);
        }
        else if (mLayoutGroupType == LayoutGroupType.Vertical)
        {
            var fIndex = mActiveChildrenList.Count - 1;
            mActiveChildrenList.RemoveAt(fIndex);
            mActiveChildrenList.Insert(0, rectTrans);
            rectTrans.SetAsFirstSibling();

            mFirstItemIndex--;

            FirstItemIndexChange(mFirstItemIndex);
        }
    }

    /// <summary>
    /// 改变水平方向的扩展
    /// </summary>
    void ChangeExtentX(float val)
    {
        // Changing the padding shifts the whole laid-out set. The float total keeps fractional
        // steps, and only the written padding is truncated.
        mExtentX += val;
        mLayoutGroup.padding.left = (int)mExtentX;
    }

    /// <summary>
    /// 改变垂直方向的扩展
    /// </summary>
    void ChangeExtentY(float val)
    {
        mExtentY += val;
        mLayoutGroup.padding.top = (int)mExtentY;
    }

    void ResetExtent()
    {
        // Re-syncs the float extents after code writes the padding directly, so the scroll
        // thresholds use the new value.
        mExtentX = mLayoutGroup.padding.left;
        mExtentY = mLayoutGroup.padding.top;
    }


    void CalcLayoutBottom()
    {
        // Derives the top padding from the first index: grid by rows, vertical by items. Example
        // for a grid: 3 per row, first index 7 → row 2 → padding top + 2*(h + s). Other layout
        // types are left unchanged.
        if (mLayoutGroupType == LayoutGroupType.Grid)
        {
            var line = mFirstItemIndex / mGridLayoutGroup.constraintCount;
            var itemSizeDeltaY = mResetInfo.itemSizeDelta.y;

            mLayoutGroup.padding.top = (int)(mResetInfo.padding.top + line * (itemSizeDeltaY + mResetInfo.spacingY));
        }
        else if (mLayoutGroupType == LayoutGroupType.Vertical)
        {
            var line = mFirstItemIndex;
            var itemSizeDeltaY = mResetInfo.itemSizeDelta.y;

            mLayoutGroup.padding.top = (int)(mResetInfo.padding.top + line * (itemSizeDeltaY + mResetInfo.spacingY));
        }
    }

}
