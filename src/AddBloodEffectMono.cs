/*
 * Animates three transforms in a staggered loop: each rises along local y and grows for the first
 * three fifths of fFlyTime, then shrinks to zero over the rest. Play starts all three and sets a
 * countdown, and when it runs out Stop clears bPlaying. Once bPlaying is false, each target is
 * zeroed and halted at the start of its next cycle. Targets 2 and 3 run one third and two thirds
 * of fFlyTime behind target 1.
 */
using UnityEngine;

public class AddBloodEffectMono : MonoBehaviour
{
	public Transform target1;

	public Transform target2;

	public Transform target3;

	public float fFlySpeed = 3f;

	public float fFlyTime = 0.8f;

	public float fScaleSpeed = 0.8f;

	private Vector3 tmpPos = Vector3.zero;

	private Vector3 tmpScale = Vector3.one;

	private float biggerTime = 1f;

	private float smallerTime = 1f;

	private Vector3 biggest = Vector3.one;

	private float time1 = 0f;

	private float time2 = 0f;

	private float time3 = 0f;

	private bool bStop1 = true;

	private bool bStop2 = true;

	private bool bStop3 = true;

	private float playTime = 9999999f;

	private float tmpTime = 0f;

	private bool bPlaying = false;

	private bool tmpFirst = false;

	private float cdTime = 0f;

	private void Awake()
	{
		// With the default fFlyTime of 0.8, the grow phase lasts 0.48 s and the shrink phase 0.32
		// s, and biggest becomes 0.55 + 0.48 * 0.8 = 0.934 on x and y.
		biggerTime = fFlyTime * 3f / 5f;
		smallerTime = fFlyTime * 2f / 5f;
		biggest.x = 0.55f + biggerTime * fScaleSpeed;
		biggest.y = biggest.x;
	}

	/// <summary>
	/// Returns true only in the grow phase while the scale read before writing is under 0.2. That
	/// scale is left near zero by the previous shrink, so true marks the first frame of a new
	/// cycle.
	/// </summary>
	private bool UpdateByTime(Transform target, float usedTime)
	{
		tmpFirst = false;
		tmpPos.y = usedTime * fFlySpeed;
		if (usedTime < biggerTime)
		{
			if (target.localScale.x < 0.2f)
			{
				tmpFirst = true;
			}
			tmpPos.y = usedTime * fFlySpeed;
			tmpScale.x = 0.4f + usedTime * fScaleSpeed;
			tmpScale.y = tmpScale.x;
			target.localPosition = tmpPos;
			target.localScale = tmpScale;
		}
		else
		{
			// The shrink phase starts from usedTime * fFlySpeed, set above, plus a small extra
			// rise. The lerp factor runs from 0 to 1 because the modulo keeps usedTime below
			// fFlyTime.
			tmpPos.y += Time.deltaTime * fFlySpeed / 100f;
			target.localPosition = tmpPos;
			target.localScale = Vector3.Lerp(biggest, Vector3.zero, (usedTime - biggerTime) / smallerTime);
		}
		return tmpFirst;
	}

	private void Update()
	{
		playTime -= Time.deltaTime;
		cdTime -= Time.deltaTime;
		// After the countdown expires, Stop is called again on every frame. Before the first Play
		// call, cdTime is 0, so this already happens.
		if (cdTime < 0f)
		{
			Stop();
		}
		time1 += Time.deltaTime;
		// While bPlaying is true, the stop branch never runs, so the targets keep looping.
		if (!bStop1 && UpdateByTime(target1, time1 % fFlyTime) && !bPlaying)
		{
			target1.localScale = Vector3.zero;
			bStop1 = true;
		}
		// With fFlyTime 0.8, target 2 starts 0.267 s after target 1 and target 3 starts 0.533 s
		// after it.
		time2 = time1 - fFlyTime / 3f;
		if (time2 > 0f && !bStop2 && UpdateByTime(target2, time2 % fFlyTime) && !bPlaying)
		{
			target2.localScale = Vector3.zero;
			bStop2 = true;
		}
		time3 = time2 - fFlyTime / 3f;
		if (time3 > 0f && !bStop3 && UpdateByTime(target3, time3 % fFlyTime) && !bPlaying)
		{
			target3.localScale = Vector3.zero;
			bStop3 = true;
		}
	}

	/// <summary>
	/// A time of 0.01 or less gives a 999999 s countdown, so the effect does not stop on its own.
	/// </summary>
	public void Play(float time)
	{
		if (time > 0.01f)
		{
			cdTime = time;
		}
		else
		{
			cdTime = 999999f;
		}
		bPlaying = true;
		bStop1 = false;
		bStop2 = false;
		bStop3 = false;
	}

	public void Stop()
	{
		bPlaying = false;
	}
}
