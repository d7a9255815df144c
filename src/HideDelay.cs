/*
 * Deactivates its GameObject once the seconds passed to SetDelayTime have elapsed in FixedUpdate;
 * a negative delay means no countdown.
 */
using UnityEngine;

public class HideDelay : MonoBehaviour
{
	private float fDelay = -1;
	private float usedTime = 0;

	public void SetDelayTime(float fTime)
	{
		fDelay = fTime;
		usedTime = 0;
	}

	void FixedUpdate () 
	{
		if(fDelay < 0)
			return;
		usedTime += Time.fixedDeltaTime;
		if(usedTime >= fDelay)
		{
			this.gameObject.SetActive(false);
			fDelay = -1;
			usedTime = 0;
		}
	}
}
