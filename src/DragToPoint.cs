/*
 * Moves Target to the pointer while a drag stays inside the RectTransform bounds and reports each
 * stage of the drag to the delegates.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;
using LitJson;

[CustomLuaClass]
public class DragToPoint : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public delegate void OnDragDelegate(GameObject startObj);
    public GameObject Target;//拖动的目标
    public RectTransform RectTransform;//限定在范围内
    public Vector2 calibration = Vector2.zero;   // 校正值

    public OnDragDelegate onBeginDrag;      // 开始拖拽
    public OnDragDelegate onDrag;           // 拖拽中
    public OnDragDelegate onEndDrag;        // 拖拽结束
    void Start()
    {
        RectTransform gameRT = base.gameObject.GetComponent<RectTransform>();
        if (gameRT != null)
        {
            // Shrinks the bounds by half this object's size and adds calibration: bounds 400×300,
            // object 100×50 and calibration zero give 350×275.
            RectTransform.sizeDelta = RectTransform.sizeDelta - (gameRT.sizeDelta / 2.0f) + calibration;
        }
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(gameObject);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Points outside the bounds are ignored, so Target stays at its last inside position and
        // onDrag is not called.
        if (RectTransformUtility.RectangleContainsScreenPoint(RectTransform, eventData.position, eventData.pressEventCamera))
        {
            Vector3 globalMousePos;
            RectTransformUtility.ScreenPointToWorldPointInRectangle(RectTransform, eventData.position, eventData.pressEventCamera, out globalMousePos);
            // Target is placed on the projected point itself, with no offset for where the drag
            // began.
            Target.transform.position = globalMousePos;
            if (onDrag != null)
            {
                onDrag(gameObject);
            }
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null)
        {
            onEndDrag(gameObject);
        }
    }
}
