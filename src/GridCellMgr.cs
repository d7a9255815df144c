/*
 * Lays out a scrollable grid of cells under a ScrollRect's content and passes each shown cell to
 * onShowItem with its item index and pool slot. Awake measures the cell template and viewport and
 * places the content's top-left corner; Init must come after it to size the content and either
 * create one cell per item or a smaller pool reused during scrolling. In pool mode mCellIndex maps
 * each pool slot to the item it shows, and WrapContent rebinds slots on every scroll change.
 * UpdateCells refreshes the shown cells, ScrollTo brings an item into view, and RePosition
 * arranges existing children from the editor menu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using SLua;

[CustomLuaClass]
public class GridCellMgr : MonoBehaviour
{
    /// <summary>
    /// Init replaces Auto with one of the other two values, so the choice is fixed after the first
    /// Init.
    /// </summary>
    public enum CreateCellType
    {
        Auto = 0,
        UseCellPool = 1,
        CreatAllCell = 2,
    }

    /// <summary>
    /// wrapIndex receives the item's data index and realIndex the pool slot or cell position that
    /// shows it.
    /// </summary>
    public delegate void OnShowItemDelegate(GameObject item, int wrapIndex, int realIndex);

    public Transform cellTemplate = null;
    public OnShowItemDelegate onShowItem = null;
    public CreateCellType createCellType = CreateCellType.Auto;

    /// <summary>
    /// Cell size in content units. When left at 0, Awake or RePosition sets it to the template's
    /// rect times its scale, floored.
    /// </summary>
    public float cell_w = 0;
    public float cell_h = 0;

    private RectTransform mRTrans = null;
    private ScrollRect mScroll = null;
    private List<Transform> mCellPool = new List<Transform>();
    /// <summary>
    /// Copied from the ScrollRect. When true the grid has RawShow rows and scrolls sideways;
    /// otherwise it has ColumnShow columns and scrolls down. Items are always placed row by row.
    /// </summary>
    private bool mHorizontal = true;
    /// <summary>
    /// Maps each pool slot to the item index it shows, with -1 for a free slot. It is only
    /// allocated in pool mode.
    /// </summary>
    private int[] mCellIndex;

    /// <summary>
    /// Size and pivot of the parent viewport, used to turn the content's local position into a
    /// scroll offset.
    /// </summary>
    Vector2 SR_size = Vector2.zero;
    Vector2 SR_pivot;
    Vector3 tmpCellPos = Vector3.zero;
    /// <summary>
    /// RawCount and ColumnCount are the full grid's rows and columns. RawShow and ColumnShow are
    /// how many whole cells fit in the viewport, never less than 1.
    /// </summary>
    int RawCount;
    int ColumnCount;
    int RawShow;
    int ColumnShow;
    /// <summary>
    /// Position where GetOneCell resumes its search for a free slot.
    /// </summary>
    int usedIndex;

    int nChildCount;
    /// <summary>
    /// True only while UpdateCells runs, so that WrapContent also rebinds cells that already show
    /// the right item.
    /// </summary>
    bool isReshow = false;
    /// <summary>
    /// Width and height come from the local corners: corner 0 is bottom-left, 1 is top-left and 3
    /// is bottom-right.
    /// </summary>
    private Vector2 GetTransformRect(RectTransform target)
    {
        Vector3[] corners = new Vector3[4];
        target.GetLocalCorners(corners);
        return new Vector2(corners[3].x - corners[0].x, corners[1].y - corners[0].y);
    }

    void Awake()
    {
        // Without a template mRTrans stays null, and Init returns early because it checks the same
        // template.
        if (cellTemplate == null)
        {
            Debug.LogError("滚动窗口：" + transform.name + " 没有指定Cell模板");
            return;
        }
        // The template only serves as the source for Instantiate, so it is hidden.
        cellTemplate.gameObject.SetActive(false);
        mRTrans = transform.GetComponent<RectTransform>();
        mScroll = transform.parent.GetComponent<ScrollRect>();
        mHorizontal = mScroll.horizontal;
        RectTransform cellTrans = cellTemplate.GetComponent<RectTransform>();
        if (cell_w == 0)
        {
            cell_w = Mathf.FloorToInt(GetTransformRect(cellTrans).x * cellTrans.localScale.x);
        }
        if (cell_h == 0)
        {
            cell_h = Mathf.FloorToInt(GetTransformRect(cellTrans).y * cellTrans.localScale.y);
        }

        SR_size = GetTransformRect(transform.parent.GetComponent<RectTransform>());
        SR_pivot = transform.parent.GetComponent<RectTransform>().pivot;
        // For example, a 300x500 viewport with 100x120 cells gives RawShow 4 and ColumnShow 3.
        // Results of 0 are raised to 1 below so later divisions have a nonzero divisor.
        RawShow = Mathf.FloorToInt(SR_size.y / cell_h);
        ColumnShow = Mathf.FloorToInt(SR_size.x / cell_w);
        RawShow = RawShow == 0 ? 1 : RawShow;
        ColumnShow = ColumnShow == 0 ? 1 : ColumnShow;
        // A top-left pivot, offset by the viewport's pivot, puts the content's top-left corner on
        // the viewport's top-left. Cell positions therefore grow right and down from 0.
        mRTrans.pivot = new Vector2(0, 1);
        mRTrans.localPosition = new Vector3(-SR_size.x * SR_pivot.x, SR_size.y * (1.0f - SR_pivot.y), 0);
    }
    /// <summary>
    /// childCount is the number of data items. Init can be called again with a new count and reuses
    /// the cells already created.
    /// </summary>
    public void Init(int childCount, OnShowItemDelegate onshowitem)
    {
        if (cellTemplate == null)
        {
            return;
        }
        if (mRTrans == null)
        {
            Debug.LogError("GridCellMgr未执行Awake:  " + transform.name);
            return;
        }
        nChildCount = childCount;
        this.onShowItem = onshowitem;
        if (mHorizontal)
        {
            RawCount = RawShow;
            // For example, 10 items with RawShow 4 give ColumnCount 3; in a vertical grid with
            // ColumnShow 3 they give RawCount 4.
            ColumnCount = Mathf.CeilToInt((float)childCount / RawShow);
        }
        else
        {
            RawCount = Mathf.CeilToInt((float)childCount / ColumnShow);
            ColumnCount = ColumnShow;
        }

        int createCellCount = childCount;

        if (createCellType == CreateCellType.Auto)
        {
            // childNum is how many cells fit along the scroll axis. All cells are created when
            // childCount / childNum in integer division is 2 or less, or when there are 10 or
            // fewer items. For example, 40 items with childNum 4 give 10, so the pool is used.
            int childNum = mHorizontal ? Mathf.FloorToInt(SR_size.x / cell_w) : Mathf.FloorToInt(SR_size.y / cell_h);
            childNum = (childNum == 0 ? 1 : childNum);
            if (childCount / childNum <= 2 || childCount <= 10)
            {
                createCellType = CreateCellType.CreatAllCell;
            }
            else
            {
                createCellType = CreateCellType.UseCellPool;
            }
        }
        if (createCellType == CreateCellType.UseCellPool)
        {
            if (mHorizontal)
            {
                // The pool covers the lines visible along the scroll axis plus one extra for a
                // partly shown line, times the cells across. For example, width 300, cell_w 100
                // and RawShow 4 give (3+1)*4 = 16 cells.
                createCellCount = (Mathf.CeilToInt(SR_size.x / cell_w) + 1) * RawShow;
            }
            else
            {
                createCellCount = (Mathf.CeilToInt(SR_size.y / cell_h) + 1) * ColumnShow;
            }
        }

        if (mHorizontal)
        {
            // The content's length along the scroll axis equals its lines times the cell size, so
            // the ScrollRect's range matches the item count.
            mRTrans.sizeDelta = new Vector2(ColumnCount * cell_w, SR_size.y);
        }
        else
        {
            mRTrans.sizeDelta = new Vector2(SR_size.x, RawCount * cell_h);
        }

        //当使用cellpool时，由于一个cell对应的数据不是固定的，所以初始化cellmIndex
        if (createCellType == CreateCellType.UseCellPool)
        {
            // Every slot is marked free on each Init in pool mode, so WrapContent binds all
            // visible items afresh.
            mCellIndex = new int[createCellCount];
            for (int i = 0; i < createCellCount; ++i)
            {
                mCellIndex[i] = -1;
            }
            // Removing every listener first means repeated Init calls leave exactly one
            // WrapContent attached. This also removes any other listeners on this ScrollRect.
            mScroll.onValueChanged.RemoveAllListeners();
            mScroll.onValueChanged.AddListener(delegate { WrapContent(); });
        }
        if (createCellType == CreateCellType.CreatAllCell)
        {
            // All existing cells are hidden first and only the first createCellCount are enabled
            // again. Extra cells left from a larger earlier call stay hidden.
            for (int i = 0; i < mCellPool.Count; ++i)
            {
                mCellPool[i].gameObject.SetActive(false);
            }
            for (int i = mCellPool.Count; i < createCellCount; ++i)
            {
                Transform t_Transform = Instantiate(cellTemplate);
                t_Transform.SetParent(transform);
                t_Transform.localScale = Vector3.one;
                t_Transform.localEulerAngles = Vector3.zero;
                t_Transform.name = "Cell" + i;
                mCellPool.Add(t_Transform);
            }
            for (int i = 0; i < createCellCount; ++i)
            {
                mCellPool[i].gameObject.SetActive(true);
                // Places the cell centre in row-major order, with y negated so rows run down from
                // the top-left pivot. For example, ColumnCount 3 and i 4 give x 1.5*cell_w and y
                // -1.5*cell_h.
                tmpCellPos.x = cell_w * (0.5f + (i % ColumnCount));
                tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(i / ColumnCount));
                tmpCellPos.y = -tmpCellPos.y;
                mCellPool[i].localPosition = tmpCellPos;
                UpdateItem(mCellPool[i], i, i);
            }
        }
        else
        {
            for (int i = 0; i < mCellPool.Count; ++i)
            {
                mCellPool[i].gameObject.SetActive(false);
            }
            for (int i = mCellPool.Count; i < createCellCount; ++i)
            {
                Transform t_Transform = Instantiate(cellTemplate);
                t_Transform.SetParent(transform);
                t_Transform.localScale = Vector3.one;
                t_Transform.localEulerAngles = Vector3.zero;
                t_Transform.name = "Cell" + i;
                // Pool cells start hidden; WrapContent activates only the ones it binds to visible
                // items.
                t_Transform.gameObject.SetActive(false);
                mCellPool.Add(t_Transform);
            }
            WrapContent();
        }


    }

    /// <summary>
    /// Sends every shown cell to onShowItem again, for when the item data changed but the count did
    /// not.
    /// </summary>
    public void UpdateCells()
    {
        isReshow = true;
        if (createCellType == CreateCellType.CreatAllCell)
        {
            for (int i = 0; i < nChildCount; ++i)
            {
                UpdateItem(mCellPool[i], i, i);
            }
        }
        else
        {
            WrapContent();
        }
        isReshow = false;
    }
    /// <summary>
    /// Zeroes the content's coordinate along the scroll axis and leaves the other axis unchanged.
    /// </summary>
    public void ResetPosition()
    {
        if (mHorizontal)
        {
            transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
        }
        else
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);
        }
    }

    /// <summary>
    /// Scans for a free slot from usedIndex to the end, then wraps around to the start, so
    /// successive calls hand out slots in order. When no slot is free it returns -1 and resets
    /// usedIndex.
    /// </summary>
    int GetOneCell()
    {
        for (int i = usedIndex; i < mCellPool.Count; i++)
        {
            if (mCellIndex[i] == -1)
            {
                usedIndex = i + 1;
                return i;
            }
        }
        for (int i = 0; i < usedIndex; i++)
        {
            if (mCellIndex[i] == -1)
            {
                usedIndex = i + 1;
                return i;
            }
        }

        usedIndex = 0;
        return -1;
    }

    //滚动窗口回调
    void WrapContent()
    {
        if (mHorizontal)
        {
            // Left edge of the visible area in content coordinates. For example, pivot x 0.5,
            // width 300 and content x -450 give 450 - 150 = 300, while Awake's starting position
            // gives 0.
            float ltX = -transform.localPosition.x - SR_size.x * SR_pivot.x;
            if (ltX < 0)
            {
                ltX = 0;
            }
            // For example, ltX 300, width 300 and cell_w 100 give columns 3 through 5.
            int startColumnIndex = Mathf.FloorToInt(ltX / cell_w);
            int endColumnIndex = Mathf.CeilToInt((ltX + SR_size.x) / cell_w) - 1;

            if (endColumnIndex >= ColumnCount)
            {
                endColumnIndex = ColumnCount - 1;
            }
            //如果有新塞入的，会覆盖之前需要显示的Cell,所以要先修正
            for (int i = 0; i < mCellPool.Count; ++i)
            {
                // Frees slots whose item's column has left the visible range so GetOneCell can
                // reuse them. The freed cells stay active and in place until they are rebound.
                if (mCellIndex[i] != -1)
                {
                    if (mCellIndex[i] % ColumnCount < startColumnIndex || mCellIndex[i] % ColumnCount > endColumnIndex)
                    {
                        mCellIndex[i] = -1;
                    }
                }
            }
            // Each of the RawShow rows covers items start..end. end is clamped to the last item
            // when the final row is short.
            for (int i = 0; i < RawShow; i++)
            {
                int start = startColumnIndex + i * ColumnCount;
                int end = endColumnIndex + i * ColumnCount;
                if (end >= nChildCount)
                {
                    end = nChildCount - 1;
                }
                bool isExist = false;
                for (int j = start; j <= end; j++)
                {
                    isExist = false;
                    // Searches linearly for a slot already showing item j. A slot that is found is
                    // only rebound during UpdateCells.
                    for (int k = 0; k < mCellPool.Count; ++k)
                    {
                        if (mCellIndex[k] == j)
                        {
                            isExist = true;
                            if (!isReshow)
                            {
                                break;
                            }
                            UpdateItem(mCellPool[k], j, k);
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        // When no slot is free (-1), item j stays unshown for this pass.
                        int index = GetOneCell();
                        if (index != -1)
                        {
                            tmpCellPos.x = cell_w * (0.5f + (j % ColumnCount));
                            tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(j / ColumnCount));
                            tmpCellPos.y = -tmpCellPos.y;
                            mCellPool[index].gameObject.SetActive(true);
                            mCellPool[index].localPosition = tmpCellPos;
                            mCellIndex[index] = j;
                            UpdateItem(mCellPool[index], j, index);
                        }
                    }
                }
            }
        }
        else
        {
            // Distance from the content's top to the visible top; the content's y grows as it
            // scrolls. Awake's starting position gives 0.
            float ltY = transform.localPosition.y - SR_size.y * (1 - SR_pivot.y);
            if (ltY < 0)
            {
                ltY = 0;
            }
            int startRawIndex = Mathf.FloorToInt(ltY / cell_h);
            // endRawIndex is one past the last visible row. For example, ltY 240, height 500 and
            // cell_h 120 give rows 2 to 6, which with ColumnShow 3 are items 6 to 20.
            int endRawIndex = Mathf.CeilToInt((ltY + SR_size.y) / cell_h);

            if (endRawIndex >= RawCount)
            {
                endRawIndex = RawCount;
            }

            int start = startRawIndex * ColumnShow;
            int end = endRawIndex * ColumnShow - 1;
            if (end >= nChildCount)
            {
                end = nChildCount - 1;
            }

            bool isExist = false;
            //如果有新塞入的，会覆盖之前需要显示的Cell,所以要先修正
            for (int i = 0; i < mCellPool.Count; ++i)
            {
                if (mCellIndex[i] != -1)
                {
                    // Slots bound outside start..end are freed before new items claim slots.
                    if (mCellIndex[i] < start || mCellIndex[i] > end)
                    {
                        mCellIndex[i] = -1;
                    }
                }
            }
            for (int i = start; i <= end; i++)
            {
                isExist = false;
                for (int j = 0; j < mCellPool.Count; ++j)
                {
                    if (mCellIndex[j] == i)
                    {
                        isExist = true;
                        if (!isReshow)
                        {
                            break;
                        }
                        UpdateItem(mCellPool[j], i, j);
                        break;
                    }
                }
                if (!isExist)
                {
                    int poolIndex = GetOneCell();
                    if (poolIndex != -1)
                    {
                        // Uses the same row-major placement as Init, where ColumnCount equals
                        // ColumnShow.
                        tmpCellPos.x = cell_w * (0.5f + (i % ColumnCount));
                        tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(i / ColumnCount));
                        tmpCellPos.y = -tmpCellPos.y;
                        mCellPool[poolIndex].gameObject.SetActive(true);
                        mCellPool[poolIndex].localPosition = tmpCellPos;
                        mCellIndex[poolIndex] = i;
                        UpdateItem(mCellPool[poolIndex], i, poolIndex);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Every binding passes through here, so a null onShowItem skips binding.
    /// </summary>
    private void UpdateItem(Transform cellItem, int index, int poolIndex)
    {
        if (onShowItem != null)
        {
            onShowItem(cellItem.gameObject, index, poolIndex);
        }
    }

    /// <summary>
    /// Moves the content so the item's column or row is inside the viewport, either with a 0.3
    /// second tween or at once. Returns early when the item is already in view or before any grid
    /// has been set up.
    /// </summary>
    public void ScrollTo(int index, bool byAction)
    {
        if (ColumnCount == 0)
        {
            return;
        }
        SR_size = GetTransformRect(transform.parent.GetComponent<RectTransform>());
        // The default target is the top-left placement for a centre-pivoted viewport. Only the
        // scroll-axis component is replaced below.
        Vector3 pos = new Vector3(-SR_size.x / 2f, SR_size.y / 2f, 0);

        Vector3 old = mRTrans.localPosition;
        if (mHorizontal)
        {
            int column = index % ColumnCount;
            // left and right bound the content x values that keep the column fully visible. For
            // example, width 300, cell_w 100 and column 5 give left -650 and right -450.
            float left = -SR_size.x / 2f - cell_w * column;
            float right = SR_size.x / 2f - cell_w * column - cell_w;
            //新点击的item在左右边界中间位置, 不用跳转
            if (left <= old.x && old.x <= right)
            {
                return;
            }

            // Snaps to the bound that was crossed, so the column ends up at the viewport edge
            // nearest to where it was.
            if (old.x <= left)
            {
                pos.x = left;
            }
            else if (right <= old.x)
            {
                pos.x = right;
            }
        }
        else
        {
            int row = Mathf.FloorToInt(index / ColumnCount);
            // up and down bound the content y values that keep the row fully visible. For example,
            // height 500, cell_h 120 and row 6 give down 590 and up 970.
            float up = SR_size.y / 2f + cell_h * row;
            float down = -SR_size.y / 2f + cell_h * row + cell_h;
            Debug.Log("SR_size.x ====================== " + SR_size.x.ToString());
            Debug.Log("SR_size.y ====================== " + SR_size.y.ToString());
            Debug.Log("cell_h ====================== " + cell_h.ToString());
            Debug.Log("up ====================== " + up.ToString());
            Debug.Log("down ====================== " + down.ToString());


            //新点击的item在上下边界中间位置, 不用跳转
            if (down <= old.y && old.y <= up)
            {
                return;
            }

            if (old.y <= down)
            {
                pos.y = down;
            }
            else if (up <= old.y)
            {
                pos.y = up;
            }
        }
        if (byAction)
        {
            // When a DOTweenAnimation component already exists, any tween on the content is killed
            // first so moves do not overlap. Otherwise the component is added.
            DOTweenAnimation doAni = gameObject.GetComponent<DOTweenAnimation>();
            if (doAni == null)
            {
                doAni = gameObject.AddComponent<DOTweenAnimation>();
            }
            else
            {
                mRTrans.DOKill();
            }
            mRTrans.DOLocalMove(pos, 0.3f);
        }
        else
        {
            mRTrans.localPosition = pos;
        }
    }


    /// <summary>
    /// Editor menu action that arranges the children already under the content in the same
    /// row-major grid, using the child count as the item count.
    /// </summary>
    [ContextMenu("RePosition")]
    public virtual void RePosition()
    {
        // Unlike Awake, this checks for the ScrollRect and logs an error instead of going on.
        mScroll = transform.parent.GetComponent<ScrollRect>();
        if (mScroll == null)
        {
            Debug.LogError("GridCellMgr必需加在ScrollRect的子结点上");
            return;
        }
        if (transform.childCount == 0)
        {
            return;
        }
        int childCount = transform.childCount;
        mRTrans = transform.GetComponent<RectTransform>();
        mHorizontal = mScroll.horizontal;
        RectTransform cellTrans = cellTemplate.GetComponent<RectTransform>();
        if (cell_w == 0)
        {
            cell_w = Mathf.FloorToInt(GetTransformRect(cellTrans).x * cellTrans.localScale.x);
        }
        if (cell_h == 0)
        {
            cell_h = Mathf.FloorToInt(GetTransformRect(cellTrans).y * cellTrans.localScale.y);
        }

        SR_size = GetTransformRect(transform.parent.GetComponent<RectTransform>());
        RawShow = Mathf.FloorToInt(SR_size.y / cell_h);
        ColumnShow = Mathf.FloorToInt(SR_size.x / cell_w);
        RawShow = RawShow == 0 ? 1 : RawShow;
        ColumnShow = ColumnShow == 0 ? 1 : ColumnShow;

        if (mHorizontal)
        {
            RawCount = RawShow;
            ColumnCount = Mathf.CeilToInt((float)childCount / RawShow);
        }
        else
        {
            RawCount = Mathf.CeilToInt((float)childCount / ColumnShow);
            ColumnCount = ColumnShow;
        }
        if (mHorizontal)
        {
            mRTrans.sizeDelta = new Vector2(ColumnCount * cell_w, SR_size.y);
        }
        else
        {
            mRTrans.sizeDelta = new Vector2(SR_size.x, RawCount * cell_h);
        }
        mRTrans.pivot = new Vector2(0, 1);
        // Uses a fixed half-size offset, which matches Awake's placement only for a centre-pivoted
        // viewport.
        mRTrans.localPosition = new Vector3(-SR_size.x / 2f, SR_size.y / 2f, 0);
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform cellTransform = transform.GetChild(i);
            tmpCellPos.x = cell_w * (0.5f + (i % ColumnCount));
            tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(i / ColumnCount));
            tmpCellPos.y = -tmpCellPos.y;
            cellTransform.localPosition = tmpCellPos;
        }
    }
}
