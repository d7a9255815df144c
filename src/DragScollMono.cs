/*
 * Drags a shared scene camera up and down with the primary mouse button. After release, the camera
 * coasts with inertia that slows each frame. If it ends outside a soft band, a tween brings it
 * back into the band. Only the most recently enabled instance reacts, because a static list passes
 * control between instances. The camera tween is static too, so killing it from any instance stops
 * it. Lua callers use the public methods to set limits, positions, locking and sensitivity.
 */
using UnityEngine;
using Scene;
using DG.Tweening;
using UI.Controller;
using System.Collections.Generic;

[SLua.CustomLuaClass]
public class DragScollMono : MonoBehaviour {
	private bool bPressed = false;       //鼠标是否按下
	private bool bIsForbid = false;		 //是否禁止拖动
	private float perssedCameraPosY;	 //初始按下时，摄像机的位置
	private float perssedMousePosY;	  	 //初始按下时，鼠标的位置
	private float inertiaSpeed = 0.0f;   //惯性速度
	private bool bInertiaMoving = false; //惯性滑动开始
	/// <summary>
	/// Set from _count in Awake, so the first instance gets 1 and 0 never names an instance.
	/// </summary>
	private int uuid = 1; // 唯一识别Id
	private Vector3 curCameraPos = Vector3.zero; //当前的摄像机位置
	private Vector3 defaultCameraPos = Vector3.zero; //默认的相机位置		
	private float touchLowest = 1.5f; 	 //设置滑动的最低Y位置,这个范围一定要在相机Y轴的最大值和最小值之间
	private float touchHightest = 999f;   //设置滑动的最高Y位置
	private float movementTop = 5.8f;    //回弹判定最高Y轴位置
	private float movementBottom = 2.6f; //回弹判定最低Y轴位置
	private static List<int> _usingList = new List<int>();
	private static int _usingUUID = 1;
	private static int _count = 0;
	private Transform tfCamera;
	private static Tweener cameraTween;

	//记录上一步的滑动速度，用于判断加速度
	private float[] _arrayStepDis = new float[6];
	private float[] _arrayStepTime = new float[6];
	private int arrayLength = 6;

	private float fSpeedRate = 1f; //速度因子
	private float recordPosY;

	private Vector3 tmpPos = Vector3.zero;
	/// <summary>
	/// Amount taken off the inertia speed each frame; inertia inside the band stops once its speed
	/// falls under this plus 0.1.
	/// </summary>
	private float subSpeed = 0.3f;

	void Awake(){
		if (GameSceneManager.sceneCameraObj == null) {
			GameSceneManager.sceneCameraObj = GameObject.Find("Scene/Cameras/SceneCamera");
		}
		tfCamera = GameSceneManager.sceneCameraObj.transform;
		_count++;
		uuid = _count;

		defaultCameraPos.x = -0.55f;
		defaultCameraPos.y = 2.6f;
		defaultCameraPos.z = -16.0f;
		curCameraPos = defaultCameraPos;
	}

	void OnEnable()
	{
		if (_usingList.Contains(uuid))
		{
			_usingList.Remove(uuid);
		}
		// Removing and then re-adding moves this uuid to the end of the list, which is where
		// OnSelfUnUsed picks the next active instance.
		_usingList.Add(uuid);        
		_usingUUID = uuid;
		killCameraTween();
	}

	private void OnSelfUnUsed()
	{
		if (_usingList.Contains(uuid))
		{
			_usingList.Remove(uuid);
		}
		if (_usingUUID == uuid)
		{
			if (_usingList.Count > 0)
			{
				// Passes control to the most recently enabled instance still listed; 0 means no
				// instance responds.
				_usingUUID = _usingList[_usingList.Count - 1];
			}
			else
			{
				_usingUUID = 0;
			}
		}
	}
	
	void OnDisable()
	{
		OnSelfUnUsed();

		killCameraTween();
        
        bPressed = false;
        bInertiaMoving = false;
	}

	void OnDestroy()
	{
		OnSelfUnUsed();
	}
	// Use this for initialization
	void Start () {
	
	}

	//开始惯性滑动,惯性的衰减
	private void MovementInertia_Begin(float speed)
	{
		bInertiaMoving = true;
		inertiaSpeed = speed;
	}
	
	//惯性滑动更新
	private bool MovementInertia_Update()
	{
		if (!bInertiaMoving) { return false; }
		tmpPos = tfCamera.localPosition;

		tmpPos.y += inertiaSpeed * Time.deltaTime;
		tfCamera.localPosition = tmpPos;
		
		// A true result tells Update to run MovementElastic. Outside the band, inertia ends at
		// once past the touch limits, or when the speed drops under 2. The position is not clamped
		// here.
		if (tmpPos.y > movementTop || tmpPos.y < movementBottom)
		{
			//是否滑动距离超出边界，如果超出边界惯性立即结束
			if (tmpPos.y > touchHightest || tmpPos.y < touchLowest) 
			{
				bInertiaMoving = false;
				return true;
			}
			else 
			{
				//如果在可见区域，速度小于2 结束惯性
				if (Mathf.Abs(inertiaSpeed) < 2)
				{
					bInertiaMoving = false;
					return true;
				}
			}
		}
		else
		{
			//如果在可见区域，速度小于 subSpeed 结束惯性
			if (Mathf.Abs(inertiaSpeed) < subSpeed + 0.1f)
			{
				bInertiaMoving = false;
				return false;
			}
		}
		inertiaSpeed = inertiaSpeed < 0 ? (inertiaSpeed + subSpeed) : (inertiaSpeed - subSpeed);
		return false;
	}
	
	//惯性滑动结束后的，回弹判定
	private bool MovementElastic()
	{
		tmpPos = tfCamera.localPosition;
		if (tmpPos.y > movementTop)
		{
		    // Duration grows from 0.3 to 0.5 seconds with the overshoot. After SetTouchHeightLimit
		    // the gap is 1.2, so a camera at touchHightest takes 0.5 seconds.
		    float rate = 0.3f + 0.2f*(tmpPos.y - movementTop) / (touchHightest - movementTop);
			cameraTween = tfCamera.DOMoveY(movementTop, rate).SetEase(Ease.OutQuart).OnComplete(delegate ()
            {
            });
			// Returning true makes the release skip inertia, since the tween already moves the
			// camera.
			return true;

		}
		else if (tmpPos.y < movementBottom)
		{
		    float rate = 0.3f + 0.2f*(movementBottom - tmpPos.y) / (movementBottom - touchLowest);
			cameraTween = tfCamera.DOMoveY(movementBottom, rate).SetEase(Ease.OutQuart).OnComplete(delegate ()
            {
            });
			return true;
		}
		return false;
	}
	
	// Update is called once per frame
	void Update () {
		if (bIsForbid)
		{
			return;
		}
		if (_usingUUID != uuid)
		{
			return;
		}

		if(Input.GetMouseButtonDown(0)){

			if (!UtilTools.ClickUI()){
				killCameraTween();
				UtilTools.SetFPSByTime(60,3f);

	            if (!bPressed)
	            {
	                UIManager.CallLuaFuncCall("MainGameWin:DragStart", this.gameObject);
	            }
	            
	            bPressed = true;
				bInertiaMoving = false;
				
				perssedMousePosY = Input.mousePosition.y;
				perssedCameraPosY = tfCamera.localPosition.y;

				// Clearing the samples keeps motion from an earlier drag out of this drag's
				// release speed.
				for (int i = 0; i < arrayLength; i++)
				{
					_arrayStepDis[i] = 0;
					_arrayStepTime[i] = 0;
				}
				
				recordPosY = perssedCameraPosY;
			}
        }else 
		if (Input.GetMouseButtonUp(0) && bPressed){
			// Released outside the band, the camera springs back; otherwise it coasts at the
			// averaged drag speed.
			bPressed = false;
			//速度检测回弹
			if (!MovementElastic()) //回弹检测
			{
				
				//计算两次滑动平均速度
				float speed = GetSpeed();
				
				MovementInertia_Begin(speed);
			}
			
			//清空计数
			for (int i = 0; i < arrayLength; i++)
			{
				_arrayStepDis[i] = 0;
				_arrayStepTime[i] = 0;
			}
		}
		
		if (bPressed)
        {
            //摄像机的当前坐标 = 摄像机初始位置 + 灵敏度因子*鼠标滑动距离
            curCameraPos.y = perssedCameraPosY + 0.005f * fSpeedRate * (perssedMousePosY - Input.mousePosition.y) ;	

			//是否超出滑动范围
			if (curCameraPos.y < touchLowest) 
			{
				// With sensitivity 1, dragging the pointer 200 pixels down raises the camera 1.0
				// unit, held within the touch limits.
				curCameraPos.y = touchLowest;
			}
			if (curCameraPos.y >= touchHightest) 
			{
				curCameraPos.y = touchHightest;
			}

			//放入计数器
			for (int i = 0; i < arrayLength - 1; i++)
			{
				_arrayStepDis[i] = _arrayStepDis[i + 1];
				_arrayStepTime[i] = _arrayStepTime[i + 1];
			}
			// Stores this frame's camera step and frame time; GetSpeed turns them into the release
			// speed.
			_arrayStepDis[arrayLength - 1] = curCameraPos.y - recordPosY;
			_arrayStepTime[arrayLength - 1] = Time.deltaTime;
			
			// Writes the whole curCameraPos, so x and z come from the last set or default
			// position, not from the camera itself.
			tfCamera.localPosition = curCameraPos;
			recordPosY = curCameraPos.y;
		}
        else if (MovementInertia_Update())
        {
            MovementElastic();
        }
	}

	//销毁缓动动画
	private void killCameraTween()
	{
		if (cameraTween != null)
		{
			// Kill(false) stops the tween where it is instead of jumping to its end.
			cameraTween.Kill(false);
			cameraTween = null;
		}
	}

	//设置默认的相机位置
	public void SeCameraDefaultPos(Vector3 pos)
	{
		defaultCameraPos = pos;
	}

	//重设摄像机位置为默认位置
	public void ResetCameraDefaultPos()
	{
		killCameraTween();
		curCameraPos = defaultCameraPos;
		tfCamera.localPosition = defaultCameraPos;
		tfCamera.localRotation = Quaternion.identity;
		bInertiaMoving = false;
		bPressed = false;
	}

	//设置摄像机的位置，用于设置战斗的摄像机位置
	public void SetCameraPos(Vector3 pos , Quaternion r)
	{
		killCameraTween();
		curCameraPos = pos;
		tfCamera.localPosition = pos;
		tfCamera.localRotation = r;
		bInertiaMoving = false;
		bPressed = false;
	}

	public Vector3 GetCurCameraPos()
	{
		// Returns the last dragged or set position; inertia and bounce tweens move the transform
		// without updating it.
		return curCameraPos;
	}

	//设置是否禁止摄像机可滑动
	public void SetTouchMoveForbid(bool isForbid)
	{
		bIsForbid = isForbid;
	}

	//设置相机可移动的最高点与最低点
	public void SetTouchHeightLimit(float lowestY,float hightestY){
		touchLowest = lowestY;
		touchHightest = hightestY;
		// The band sits 1.2 inside each limit, so limits 1.5 and 10 give 2.7 to 8.8. Limits less
		// than 2.4 apart invert the band, and every position then counts as outside it.
		movementTop = hightestY - 1.2f;
		movementBottom = lowestY + 1.2f;
	}

	//计算拖动速度
	private float GetSpeed()
	{
		float speed = 0;
		float sum = 0;
		for (int i = 0; i < arrayLength - 1; i++)
		{
			speed += _arrayStepDis[i + 1];
			sum += _arrayStepTime[i + 1];
		}
		// Sums only the five newest samples to get units per second. For example, 0.1 units over
		// 0.08 seconds gives 1.25, and under a millisecond of sample time gives 0.
		if (sum < 0.001) return 0;
		speed = speed / sum;
		return speed;
	}

	/// <summary>
	///  灵敏度参数
	/// </summary>
	/// <param name="rate">Rate.</param>
	public void SetSensitivity(float rate)
	{
		fSpeedRate = rate;
	}
}
