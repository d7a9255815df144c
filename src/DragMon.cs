/*
 * Tells an upward drag apart from a plain press and release, with valid as the flag shared between
 * the drag and pointer handlers.
 */
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;

[CustomLuaClass]
public class DragMon : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public delegate void OnDragDelegate(GameObject startObj);
    private bool valid = false;//是否拖拽

    private Vector2 mBeginDrag_Position = Vector2.zero;
    private Vector2 mEndDrag_Position = Vector2.zero;
    public float offSet_Y;

    public OnDragDelegate onBeginDrag;      // 开始拖拽
    public OnDragDelegate onDrag;           // 拖拽中
    public OnDragDelegate onEndDrag;        // 拖拽结束
    public OnDragDelegate onUp;             //点下后放开
    public OnDragDelegate onPress;          //点下后没放开

    public void OnBeginDrag(PointerEventData eventData)
    {
        mBeginDrag_Position = eventData.position;
        if (onBeginDrag != null)
        {
            onBeginDrag(gameObject);
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        // Compares screen y with the drag start on every move, so valid reflects only the latest
        // position: with offSet_Y 50 and a start at y 100, y 170 sets it and calls onDrag,
        // dragging back to y 130 clears it, and a downward drag never sets it.
        if (eventData.position.y - mBeginDrag_Position.y > offSet_Y)
        {
            if (onDrag != null)
            {
                onDrag(gameObject);
            }

            valid = true;
        }
        else
           valid = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        mEndDrag_Position = eventData.position;
        // onEndDrag needs onUp bound as well as a valid drag.
        if (onEndDrag != null && onUp != null && valid == true)
        {
            onEndDrag(gameObject);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // A release counts as a tap only when the drag did not end above the threshold.
        if (onUp != null && eventData.button == PointerEventData.InputButton.Left && valid == false)
        {
            onUp(gameObject);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onPress != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onPress(gameObject);
            valid = false;
        }
    }
}
