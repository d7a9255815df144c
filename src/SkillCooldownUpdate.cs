/*
 * Drives a countdown display. SetEndTime arms it. Each frame, Update subtracts the frame time,
 * writes whole seconds or one decimal to the label, and shrinks the fill image. OnArrive fires
 * once at the arrive threshold, OnUpdate fires every tick, and OnComplete fires when time runs
 * out. Pause and Play toggle ticking without resetting the time.
 */
using UnityEngine;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class SkillCooldownUpdate : MonoBehaviour
{
	public delegate void TimeOverCallback(GameObject obj, int iParam, string sParam);
	public delegate void TimeArriveCallback(GameObject obj);
	public TimeOverCallback		OnComplete;
	public TimeArriveCallback	OnArrive;
	public System.Action		OnUpdate;
	public	Text				textLabel;
	public Image				cdImage;
	public	bool				bDecimal = true;
	private	float				totalTime;
	private	float				currentTime;
	private bool				bArrive = false;
	private float				arriveTime = -1f;
	private int					_iParam = 0;
	private string				_sParam = "";
	private	bool				bStart = false;
	void Awake()
	{
	}

	void Update()
	{
		if(!bStart)
			return;
		// Without a label the countdown never advances, so no callback fires.
		if(null == textLabel)
		{
			return;
		}
		// This is reached only on the frame after the one that hit zero, so OnComplete fires once
		// per countdown.
		if(currentTime <= 0f)
		{
			bStart = false;
			return;
		}
		currentTime -= Time.deltaTime;
		string timeStr = "";
		//倒数1s以上使用整数，一s以下显示小数后一位
		if(currentTime > 1f || !bDecimal)
		{
			// CeilToInt rounds up, so 2.3 s left shows as 3.
			timeStr = Mathf.CeilToInt (currentTime).ToString ();
		}
		else
		{
			if(currentTime <= 0f)
			{
				// This clamps the last frame's overshoot, so the label shows 0.0 rather than a
				// negative value.
				currentTime = 0f;
			}
			timeStr = string.Format("{0:F1}", currentTime);
		}
		// An arriveTime of zero or less (the default is -1) disables OnArrive. bArrive makes it
		// fire at most once per countdown.
		if(arriveTime > 0f && !bArrive && currentTime <= arriveTime)
		{
			bArrive = true;
			if(null != OnArrive)
			{
				OnArrive(gameObject);
			}
		}
		textLabel.text = timeStr;
		if(null != cdImage)
		{
			// The fill runs from 1 down to 0; for example, 2.5 s left of 10 gives 0.25.
			cdImage.fillAmount = currentTime/totalTime;
		}
		if(null != OnUpdate)
		{
			OnUpdate();
		}
		if(currentTime <= 0f && null != OnComplete)
		{
			OnComplete(gameObject, _iParam, _sParam);
		}
	}

	public void SetEndTime(float endtime, int iParam=0, string sParam="")
	{
		totalTime = endtime;
		currentTime = totalTime;
		_iParam = iParam;
		_sParam = sParam;
		bArrive = false;
		bStart = true;
	}

	public void SetArriveTime(float arrivetime)
	{
		arriveTime = arrivetime;
	}

	public void Pause()
	{
		bStart = false;
	}

	public void Play()
	{
		bStart = true;
	}
}
