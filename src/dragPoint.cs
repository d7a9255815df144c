/*
 * Drags a UI element across its parent rectangle while keeping its depth. On pointer-down it
 * stores the element's z and the world offset from the element to the pointer's point on the
 * parent plane. Each drag event projects the pointer onto that plane again and places the element
 * at that point minus the offset, so the element does not jump onto the pointer. Start must run
 * first to fetch both RectTransforms.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class dragPoint : MonoBehaviour, IDragHandler, IPointerDownHandler {

    /// <summary>
    /// Keeps its earlier value if a press fails to project onto the plane.
    /// </summary>
    private Vector3 offset;

    private RectTransform canvas;   // 画布

    private RectTransform imgRect;  // 图片组件

    private Camera cmr ;//摄影机组件

    private RectTransform m_DraggingPlane;

    float z;

    Vector3 startPos;
    Vector2 mouseStartPos;

    private bool m_clickRight = true;

    void Start() {
        // 得到摄影机组件    （3D Ui 专用代码）
        cmr = Scene.GameSceneManager.sceneCameraObj.GetComponent<Camera>();

        // 得到父对象组件
        canvas = transform.parent.GetComponent<RectTransform>();

        startPos = this.transform.localPosition;

        // 得到图片组件
        imgRect = GetComponent<RectTransform>();
    }

    public void OnPointerDown(PointerEventData eventData) {
        // Stored so OnDrag can restore the depth after the plane projection changes z.
        z = imgRect.position.z;
        if (eventData.pointerEnter != null && (eventData.pointerEnter.transform as RectTransform) != null) {
            m_DraggingPlane = eventData.pointerEnter.transform as RectTransform;
            print("OnPointerDown:" + m_DraggingPlane.gameObject.name);
        }
        else {
            return;
        }

        Vector2 pointerPos = eventData.position;

        Vector3 worldPos01;

        // 1)、获取鼠标的世界坐标
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas, pointerPos, eventData.pressEventCamera, out worldPos01)) {
            // 2)、鼠标坐标 - 图片坐标 = 偏移向量
            offset = worldPos01 - imgRect.position;
        }

    }

    /// <summary>
    /// 拖动的时候会一直调用
    /// </summary>
    /// <param name="eventData"></param>
    public void OnDrag(PointerEventData eventData) {
        if (eventData.pointerEnter == gameObject) {
            if (eventData.pointerEnter != null && (eventData.pointerEnter.transform as RectTransform) != null) {
                m_DraggingPlane = eventData.pointerEnter.transform as RectTransform;
            }
        }



        Vector2 pointerPos = eventData.position;
        print("OnDrag:" + pointerPos);
        Vector3 worldPos;

        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas, pointerPos, eventData.pressEventCamera, out worldPos)) {
            Vector3 screenPos = cmr.WorldToScreenPoint(worldPos);
            print("OnDrag:" + screenPos);
            // Subtracting the offset keeps the grab point under the pointer. Pressing 5 units
            // right of the pivot keeps the pivot 5 units left of the pointer.
            imgRect.position = worldPos - offset;
            imgRect.position = new Vector3(imgRect.position.x, imgRect.position.y, z);
        }

    }

    void Update() {
    }
}
