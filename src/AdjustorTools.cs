/*
 * Computes screen-fit sizes in static fields from the portrait-oriented screen against a 640x1136
 * design size, once in Awake and again two seconds later. The aspect is clamped between maxAspect
 * (narrowest) and minAspect_UI (widest). Narrower screens keep width 640 and get a taller height.
 * Wider screens keep height 1136. Aspects in between use width 640 and the screen's own aspect.
 * Scene and UI values are computed the same way from separate narrow limits.
 */
using UnityEngine;

public class AdjustorTools : MonoBehaviour
{
	public const int cameraRotation = 1;

	public const int manualWidth = 640;

	public const int manualHeight = 1136;

	public const float minAspect_UI = 0.5633803f;

	public const float minAspect_Scene = 0.7421875f;

	public static float maxAspect = 0.5f;

	public static float maxAspect_UI = 0.5f;

	public static float curWidth = 0f;

	public static float curHeight = 0f;

	public static float curAspect = 0f;

	public static float curWidth_UI = 0f;

	public static float curHeight_UI = 0f;

	public static float curAspect_UI = 0f;

	public static float initialAspect = 1f;

	public static float screenAspect = 1f;

	public static float canvasScale = 1f;

	public static Vector2 screen;

	public static float specialWidth = 640f;

	public static float specialHeight = 1280f;

	private void Init()
	{
		// Two hard-coded device models get a 640x1200 limit (aspect 0.533). Other devices use
		// stored X/Y values if a PlayerPrefs flag keyed by their model is set to 1.
		if (SystemInfo.deviceModel.Equals("HUAWEI LIO-AL00") || SystemInfo.deviceModel.Equals("HUAWEI LIO-AN00"))
		{
			specialWidth = 640f;
			specialHeight = 1200f;
			maxAspect = specialWidth / specialHeight;
			maxAspect_UI = specialWidth / specialHeight;
		}
		else if (PlayerPrefs.GetInt("deviceModel " + SystemInfo.deviceModel, 0) == 1)
		{
			specialWidth = PlayerPrefs.GetFloat("deviceModel " + SystemInfo.deviceModel + "X", 640f);
			specialHeight = PlayerPrefs.GetFloat("deviceModel " + SystemInfo.deviceModel + "Y", 1280f);
			maxAspect = specialWidth / specialHeight;
			maxAspect_UI = specialWidth / specialHeight;
		}
		// Puts the shorter side in x whatever the orientation, so screenAspect is at most 1.
		screen = ((Screen.width <= Screen.height) ? new Vector2(Screen.width, Screen.height) : new Vector2(Screen.height, Screen.width));
		screenAspect = screen.x / screen.y;
		initialAspect = minAspect_UI;
		curWidth = screenAspect * manualHeight;
		curHeight = manualHeight;
		curAspect = screenAspect;
		curWidth_UI = screen.x;
		curHeight_UI = screen.y;
		curAspect_UI = screenAspect;
		// The 0.01 tolerance also catches screens slightly wider than the limit. Example:
		// 1080x2340 gives 0.4615, which is below 0.51, so the aspect becomes 0.5 and the size
		// 640x1280.
		if (screenAspect - maxAspect < 0.01f)
		{
			curAspect = maxAspect;
			curWidth = manualWidth;
			curHeight = manualWidth / curAspect;
		}
		else if (screenAspect - initialAspect > 0.01f)
		{
			curAspect = initialAspect;
			curWidth = curAspect * manualHeight;
			curHeight = manualHeight;
		}
		else
		{
			curWidth = manualWidth;
			curHeight = manualWidth / curAspect;
		}
		if (screenAspect - maxAspect_UI < 0.01f)
		{
			curAspect_UI = maxAspect_UI;
			curWidth_UI = manualWidth;
			curHeight_UI = manualWidth / curAspect_UI;
		}
		else if (screenAspect - initialAspect > 0.01f)
		{
			curAspect_UI = initialAspect;
			curWidth_UI = curAspect_UI * manualHeight;
			curHeight_UI = manualHeight;
		}
		else
		{
			curWidth_UI = manualWidth;
			curHeight_UI = manualWidth / curAspect_UI;
		}
		// Example: 1080x1920 gives 0.5625, which is below 0.5634, so the scale is 1080 / 640 =
		// 1.6875.
		canvasScale = ((screenAspect >= initialAspect) ? (screen.y / manualHeight) : (screen.x / manualWidth));
	}

	private void Awake()
	{
		Init();
		// Init runs again after two seconds and recomputes every value from the current screen.
		Invoke("Init", 2f);
	}
}
