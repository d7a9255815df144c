/*
 * Lets the user swipe a row of pictures: dragging moves this container within the min/max bounds
 * and rescales each child by its distance from the centre, and releasing picks the nearest child
 * and slides the container so that child sits at the centre, after which OnMoveComplete switches
 * the selected and unselected markers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using SLua;

/// <summary>
/// 分享图片选择：拖动图片容器（本物体）在 min/max X/Y 范围内移动，子图片按离中心的距离在
/// maxScale 与 minScale 之间缩放；松手时选中离中心最近的一张并把它移到中心。
/// selectList[i] / unSelectList[i] 是第 i 张图片选中 / 未选中时显示的物体。
/// </summary>
[CustomLuaClass]
public class DragPicForShare : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public float max_X = 0;
    public float min_X = 0;
    public float max_Y = 0;
    public float min_Y = 0;
    public float maxScale = 1f;
    public float minScale = 0.8f;
    public List<RectTransform> childList = new List<RectTransform>();
    public List<GameObject> unSelectList = new List<GameObject>();
    public List<GameObject> selectList = new List<GameObject>();
    public int nowSelectIndex = 0;
    public float moveDis = 300f;        // 离中心这么远时缩到 minScale
    public float sencetive = 1f;        // 拖动灵敏度

    private Vector2 beginPointer;
    private Vector3 beginPos;
    private const float moveTime = 0.3f;

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Stops a running snap tween so that it does not fight the drag.
        transform.DOKill();
        beginPointer = eventData.position;
        beginPos = transform.localPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The offset is measured from where the drag began, not from the last frame, so each
        // position is beginPos plus the scaled total pointer travel.
        Vector2 move = (eventData.position - beginPointer) * sencetive;
        transform.localPosition = Clamp(beginPos + (Vector3)move);
        SetChildScale();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // -1 stays when childList is empty; SetChildSelect then returns false and nothing moves.
        int nearest = -1;
        float nearestDis = float.MaxValue;
        for (int i = 0; i < childList.Count; i++)
        {
            float dis = DisToCenter(childList[i]);
            if (dis < nearestDis)
            {
                nearestDis = dis;
                nearest = i;
            }
        }
        SetChildSelect(nearest, true);
    }

    /// <summary>
    /// 移到中心后：刷新缩放和选中 / 未选中的显示
    /// </summary>
    public void OnMoveComplete()
    {
        SetChildScale();
        for (int i = 0; i < selectList.Count; i++)
        {
            selectList[i].SetActive(i == nowSelectIndex);
        }
        for (int i = 0; i < unSelectList.Count; i++)
        {
            unSelectList[i].SetActive(i != nowSelectIndex);
        }
    }

    public void SetChildScale()
    {
        for (int i = 0; i < childList.Count; i++)
        {
            // Example: with moveDis 300, a child 150 away gives t 0.5 and scale 0.9 between 1 and
            // 0.8; 300 or more gives minScale, and a moveDis of 0 or less keeps every child at
            // maxScale.
            float t = moveDis > 0 ? Mathf.Clamp01(DisToCenter(childList[i]) / moveDis) : 0f;
            float scale = Mathf.Lerp(maxScale, minScale, t);
            childList[i].localScale = new Vector3(scale, scale, 1f);
        }
    }

    /// <summary>
    /// 选中第 index 张并把它移到中心（byAction 为缓动）；index 无效时返回 false
    /// </summary>
    public bool SetChildSelect(int index, bool byAction)
    {
        if (index < 0 || index >= childList.Count)
        {
            return false;
        }
        nowSelectIndex = index;
        // Negating the child's local position puts that child at the container's origin, clamped
        // to the drag bounds.
        Vector3 target = Clamp(-childList[index].localPosition);
        transform.DOKill();
        if (byAction)
        {
            // Scales are refreshed on every tween step, while the markers are switched only when
            // the tween ends.
            transform.DOLocalMove(target, moveTime).OnUpdate(SetChildScale).OnComplete(OnMoveComplete);
        }
        else
        {
            transform.localPosition = target;
            OnMoveComplete();
        }
        return true;
    }

    private float DisToCenter(RectTransform child)
    {
        // The child's position in the container plus the container's own offset, measured in x and
        // y only.
        return Vector2.Distance(child.localPosition + transform.localPosition, Vector2.zero);
    }

    private Vector3 Clamp(Vector3 pos)
    {
        return new Vector3(Mathf.Clamp(pos.x, min_X, max_X), Mathf.Clamp(pos.y, min_Y, max_Y), transform.localPosition.z);
    }
}
