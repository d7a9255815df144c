/*
 * Moves a separate preview object, cellShow, with the pointer during a drag and reports the
 * dragged object and the drop target when it ends. Pointer positions are projected onto the plane
 * of this object's parent RectTransform, read once in Start.
 */
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
[CustomLuaClass]
public class DragEvent : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public delegate void OnDragDelegate(GameObject startObj);
    public delegate void OnDragEndDelegate(GameObject startObj, GameObject endObj);
    public float setAlpha = 0.5f;
    public bool bFindParent = true;     // 是否需要父物体判断 

    private RectTransform rt;
    private Vector3 offSet;               // 偏移量
    public GameObject cellShow;           // 显示的格子
    public OnDragDelegate onBeginDrag;    // 开始拖拽
    public OnDragDelegate onDrag;         // 拖拽中
    public OnDragEndDelegate onEndDrag;   // 拖拽结束

    void Start()
    {
        rt = transform.parent as RectTransform;
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        Vector3 globalMousePos;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out globalMousePos);
        // Keeps the grab point: if this object sits 20 units right of the press point, cellShow is
        // kept 20 units right of the pointer throughout the drag.
        offSet = transform.position - globalMousePos;
        if (cellShow != null)
        {
            cellShow.SetActive(true);
            // cellShow needs a CanvasGroup; it is shown at setAlpha, 0.5 by default.
            cellShow.GetComponent<CanvasGroup>().alpha = setAlpha;
        }
        if (onBeginDrag != null)
        {
            onBeginDrag(gameObject);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 globalMousePos;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out globalMousePos);
        cellShow.transform.position = globalMousePos + offSet;
        if (onDrag != null)
        {
            onDrag(gameObject);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        GameObject endObj = null;
        if (bFindParent && eventData.pointerCurrentRaycast.gameObject != null)
        {
            // With bFindParent set, the parent of the hit object is reported. A release over no
            // raycast hit reports null.
            endObj = eventData.pointerCurrentRaycast.gameObject.transform.parent.gameObject;
        }
        else
        {
            // Without bFindParent the hit object itself, or null, is reported.
            endObj = eventData.pointerCurrentRaycast.gameObject;
        }
        // The preview is hidden before onEndDrag runs.
        cellShow.SetActive(false);
        if (onEndDrag != null)
        {
            onEndDrag(gameObject, endObj);
        }
    }
}
