/*
 * Turns EventSystem callbacks on its GameObject into optional VoidDelegate fields, each called
 * with that GameObject. Get attaches the component on demand and Remove strips it. Pointer down,
 * up, enter, exit and click fire only for the left button. Click also plays a sound unless the
 * object is tagged noClickSound, and it tracks double clicks. Static helpers add slider and
 * input-field listeners that pass along the current value.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIEventListener : MonoBehaviour,
	IPointerEnterHandler,  //处理移入UI的回调
	IPointerExitHandler,   //处理移出UI的回调
	IPointerDownHandler,   //处理按下的回调
	IPointerUpHandler,  //处理弹起的回调
	IPointerClickHandler,
	IDropHandler,   //拖接中释放事件回调接口
	IUpdateSelectedHandler, // 选中时每帧调用
	ISelectHandler,   //处理被选中事件的回调
	IDeselectHandler,   //处理取消选中事件的回调
	IMoveHandler, //处理移动事件回调
	ISubmitHandler,   //回车提交的回调
	ICancelHandler, //取消事件的回调
	IBeginDragHandler,    //拖拽开始时的回调函数
	IDragHandler,   //正在被拖拽过程中的回调函数
	IEndDragHandler //拖拽结束时回调函数
{
	/// <summary>
	/// Returns the existing listener or adds one, so repeated calls share one component and its
	/// delegate fields.
	/// </summary>
	static public UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (null == listener) { listener = go.AddComponent<UIEventListener>(); }
		return listener;
	}

    /// <summary>
    /// sParam and iParam are free slots for callers; nothing in this class reads them.
    /// </summary>
    public string sParam = "";
	public int iParam = 0;

    /// <summary>
    /// Clears only onClick and onPress, then destroys the component immediately; if no listener
    /// exists, nothing happens.
    /// </summary>
    static public void Remove(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) return;
		listener.onClick = null;
		listener.onPress = null;
		DestroyImmediate(listener);
		listener = null;
	}
	/// <summary>
	/// Each field holds one delegate: assigning replaces the previous handler, and a null field
	/// means the event is ignored.
	/// </summary>
	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public VoidDelegate onPress;
	public VoidDelegate onHover;
	public VoidDelegate onExit;
	public VoidDelegate onUp;
	public VoidDelegate onSelect;
	public VoidDelegate onDeSelect;
    public VoidDelegate onUpdateSelect;

    public VoidDelegate onDragStart;
	public VoidDelegate onDrag;
	public VoidDelegate onDragEnd;
    public VoidDelegate onDrop;

    public VoidDelegate onSubmit;
    public VoidDelegate onCancel;

    /// <summary>
    /// Real-time stamp of the last click, used to detect double clicks; 0 means there is no click
    /// to pair with.
    /// </summary>
    public float lastRealTime = 0;

    public void OnBeginDrag( PointerEventData eventData )
    {
        if (onDragStart != null) onDragStart(gameObject);
    }

    public void OnCancel( BaseEventData eventData )
    {
        if (onCancel != null) onCancel(gameObject);
    }

    public void OnDeselect( BaseEventData eventData )
    {
        if (onDeSelect != null) onDeSelect(gameObject);
    }

    public void OnDrag( PointerEventData eventData )
    {
        if (onDrag != null)
        {
            onDrag(gameObject);
        }
    }

    public void OnDrop( PointerEventData eventData )
    {
        if (onDrop != null)
        {
            onDrop(gameObject);
        }
    }

    public void OnEndDrag( PointerEventData eventData )
    {
        if (onDragEnd != null)
        {
            onDragEnd(gameObject);
        }
    }

    /// <summary>
    /// No delegate is wired to this event.
    /// </summary>
    public void OnInitializePotentialDrag( PointerEventData eventData )
    {
    }

    /// <summary>
    /// Move events reach this component but call no delegate.
    /// </summary>
    public void OnMove( AxisEventData eventData )
    {
    }

    public void OnPointerClick( PointerEventData eventData )
    {
        // The sound plays before onClick, and only when onClick is set and the left button was
        // used.
        if (onClick != null && eventData.button == PointerEventData.InputButton.Left)
        {
            if (!gameObject.tag.Equals("noClickSound")) // 点击有声音
            {
                UtilTools.PlaySoundEffect("Sounds/effect/Other/onclick", 3);
            }

            onClick(gameObject);
        }

        // lastRealTime is updated on every click, whatever the button and whether or not onClick
        // is set. A second left click within 0.3 s also fires onDoubleClick and sets it back to 0,
        // so a third click does not make another double.
        float realtimeDelta = Time.realtimeSinceStartup - lastRealTime;
        lastRealTime = Time.realtimeSinceStartup;
        // Example: clicks at 10.0 s and 10.2 s give a delta of 0.2, so onDoubleClick fires; a
        // click at 10.4 s is then measured against 0 and does not fire it.
        if (onDoubleClick != null && eventData.button == PointerEventData.InputButton.Left && realtimeDelta <= 0.3f)
        {
            lastRealTime = 0;
            onDoubleClick(gameObject);
        }
    }

    public void OnPointerDown( PointerEventData eventData )
    {
        if (onPress != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onPress(gameObject);
        }
    }

    public void OnPointerEnter( PointerEventData eventData )
    {
        // For enter and exit as well, the event's button field decides whether the delegate is
        // called.
        if (onHover != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onHover(gameObject);
        }
    }

    public void OnPointerExit( PointerEventData eventData )
    {
        if (onExit != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onExit(gameObject);
        }
    }

    public void OnPointerUp( PointerEventData eventData )
    {
        if (onUp != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onUp(gameObject);
        }
    }

    public void OnSelect( BaseEventData eventData )
    {
        if (onSelect != null) onSelect(gameObject);
    }

    public void OnSubmit( BaseEventData eventData )
    {
        if (onSubmit != null) onSubmit(gameObject);
    }

    public void OnUpdateSelected( BaseEventData eventData )
    {
        if (onUpdateSelect != null)
        {
            onUpdateSelect(gameObject);
        }
    }

	/// <summary>
	/// VoidDelegate is the type of every event field above; the other delegates serve the static
	/// helpers below.
	/// </summary>
	public delegate void VoidDelegate(GameObject go);
	public delegate void SliderValueChanged(float fValue);
	public delegate void InputOnEndEdit(string strValue);
	public delegate void InputOnEndEditWithData(string strValue,object obj);
	public delegate void InputOnEndEditWithObj(GameObject obj, string strValue);


	/// <summary>
	/// A null callback removes all slider listeners, including ones added elsewhere. A non-null
	/// callback adds a listener without removing earlier ones, so repeated calls stack.
	/// </summary>
	public static void AddSliderOnValueChanged(GameObject obj, SliderValueChanged callback)
	{
		if (obj != null)
		{
			UnityEngine.UI.Slider slider = obj.GetComponent<UnityEngine.UI.Slider>();
			if (slider != null)
			{
				if (callback != null)
				{
					slider.onValueChanged.AddListener((a) =>
					{
						// Passes slider.value rather than the event argument.
						callback(slider.value);
					});
				}
				else
				{
					slider.onValueChanged.RemoveAllListeners();
				}
			}
		}
	}

	/// <summary>
	/// Same add-or-clear rule for the input field's end-edit event; the callback receives
	/// input.text as it is when the event fires.
	/// </summary>
	public static void AddInputOnEndEdit(GameObject obj, InputOnEndEdit callback)
	{
		if (obj != null)
		{
			UnityEngine.UI.InputField input = obj.GetComponent<UnityEngine.UI.InputField>();
			if (input != null)
			{
				if (callback != null)
				{
					input.onEndEdit.AddListener((a) =>
					{
						callback(input.text);
					});
				}
				else
				{
					input.onEndEdit.RemoveAllListeners();
				}
			}
		}
	}

	/// <summary>
	/// Like AddInputOnEndEdit, but userData is captured at registration and passed back on every
	/// call.
	/// </summary>
	public static void AddInputOnEndEditWithData(GameObject obj, InputOnEndEditWithData callback, object userData)
	{
		if (obj != null)
		{
			UnityEngine.UI.InputField input = obj.GetComponent<UnityEngine.UI.InputField>();
			if (input != null)
			{
				if (callback != null)
				{
					input.onEndEdit.AddListener((a) =>
					{
						callback(input.text, userData);
					});
				}
				else
				{
					input.onEndEdit.RemoveAllListeners();
				}
			}
		}
	}

	/// <summary>
	/// Passes the GameObject given at registration together with the text.
	/// </summary>
	public static void AddInputOnEndEditWithObj(GameObject obj, InputOnEndEditWithObj callback)
	{
		if (obj != null)
		{
			UnityEngine.UI.InputField input = obj.GetComponent<UnityEngine.UI.InputField>();
			if (input != null)
			{
				if (callback != null)
				{
					input.onEndEdit.AddListener((a) =>
					{
						callback(obj, input.text);
					});
				}
				else
				{
					input.onEndEdit.RemoveAllListeners();
				}
			}
		}
	}
}
