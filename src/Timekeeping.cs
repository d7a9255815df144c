/*
 * Runs a count-up stopwatch on a UI Text. While playing, Update adds the frame time and writes the
 * value with reservedDecimal decimals plus an "s" suffix. SetCurrentTime sets the value and
 * redraws at once, ReStart zeroes and plays, and Pasue stops accumulating.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timekeeping : MonoBehaviour
{
	private float		curTime = 0;
	private Text		textLabel;
	public int			reservedDecimal;
	private bool		bPlay = false;
	// Use this for initialization
	void Awake()
	{
		if (null == textLabel)
		{
			textLabel = transform.GetComponent<Text>();
		}
	}

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (bPlay)
		{
			curTime += Time.deltaTime;
			// With reservedDecimal set to 2 the format is f2, so 3.456 shows as 3.46s.
			string curTimeStr = curTime.ToString(string.Format("f{0}", reservedDecimal));
			if (null == textLabel)
			{
				textLabel = transform.GetComponent<Text>();
			}
			textLabel.text = curTimeStr + "s";
		}
	}

	public void SetCurrentTime(float time)
	{
		curTime = time;
		string curTimeStr = curTime.ToString(string.Format("f{0}", reservedDecimal));
		if (null == textLabel)
		{
			textLabel = transform.GetComponent<Text>();
		}
		textLabel.text = curTimeStr + "s";
	}

	public float GetCurrentTime()
	{
		return curTime;
	}

	public void Play()
	{
		bPlay = true;
	}

	public void Pasue()
	{
		bPlay = false;
	}

	public void ReStart()
	{
		curTime = 0;
		Play();
	}

}
