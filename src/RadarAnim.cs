/*
 * Drives a radar sweep shader on the Image's material. Each frame endAngle falls by speed degrees
 * per second, and its edge plus a mask 10 degrees ahead go to the shader while m_Target rotates
 * along. Setting IsMode2 widens the sweep until _Mode reaches 180. The excess then opens a second
 * sector from the opposite side. When that sector also reaches 180, the target is hidden, the
 * speed is restored, OnCompletion fires and IsMode2 is cleared.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class RadarAnim : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject _go);

	public VoidDelegate OnCompletion;

	private Material myMat;

	private Shader shader;

	private bool IsMode2Enter = false;

	private float mScan = 0f;

	private float speed = 30f;

	private float mode2Angle = 0f;

	public float beginAnlge = 0f;

	public float endAngle = 60f;

	public float newAngle = 0f;

	public float MaskAngle = 20f;

	public GameObject m_Target;

	public bool IsMode2 = false;

	public float enterAngle = 0f;

	public static RadarAnim Get(GameObject go)
	{
		RadarAnim radarAnim = go.GetComponent<RadarAnim>();
		if (null == radarAnim)
		{
			radarAnim = go.AddComponent<RadarAnim>();
		}
		return radarAnim;
	}

	private void Awake()
	{
		// Needs an Image component on the same object.
		myMat = GetComponent<Image>().material;
		Reset();
	}

	public void Reset()
	{
		myMat.SetFloat("_Mode", 30f);
		myMat.SetFloat("_Mode2", 0f);
		myMat.SetFloat("_Mode3", 10f);
		myMat.SetVector("_EndDir", new Vector4(0.5f, 1f, 0f, 0f));
		myMat.SetVector("_EndDir2", Vector4.zero);
		beginAnlge = 0f;
		endAngle = 30f;
		newAngle = 0f;
		IsMode2 = false;
		IsMode2Enter = false;
		mode2Angle = 0f;
		mScan = 0f;
		if (m_Target != null)
		{
			m_Target.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Packs the angle's unit direction into the 0..1 range. For example, 0 rad gives (1, 0.5) and
	/// π/2 gives (0.5, 1).
	/// </summary>
	private Vector4 GetDir(float angle)
	{
		float z = 0.5f + 0.5f * Mathf.Cos(angle);
		float w = 0.5f + 0.5f * Mathf.Sin(angle);
		return new Vector4(z, w, 0f, 0f);
	}

	private void change()
	{
		float deltaTime = Time.deltaTime;
		// At 30 per second the edge turns clockwise. Once below -360, it jumps back to 0 on the
		// next frame without subtracting.
		endAngle = ((endAngle >= -360f) ? (endAngle - speed * deltaTime) : 0f);
		if (!IsMode2Enter)
		{
			newAngle = endAngle;
			enterAngle = endAngle;
			MaskAngle = endAngle + 10f;
			Vector4 endDir = GetDir(endAngle * Mathf.Deg2Rad);
			Vector4 maskDir = GetDir(MaskAngle * Mathf.Deg2Rad);
			// This keeps m_Target at endAngle minus 30. After Reset, mScan 0 pairs with endAngle
			// 30, and on the wrap frame endAngle is exactly 0, so mScan is reset to 30.
			if (enterAngle == 0f && m_Target != null)
			{
				mScan = 30f;
			}
			myMat.SetVector("_EndDir", endDir);
			myMat.SetVector("_EndDirMask", maskDir);
		}
		else
		{
			newAngle += speed * 3f * deltaTime;
		}
		if (IsMode2)
		{
			// The sweep starts at 30 degrees. After the first frame it grows at 270 degrees per
			// second, reaching 180 in about 0.56 s, and the second sector fills in about 0.67 s
			// more.
			float sweepAngle = newAngle - enterAngle + 30f;
			if (sweepAngle >= 180f)
			{
				mode2Angle = sweepAngle - 180f;
				float angle = (enterAngle + 180f) * Mathf.Deg2Rad;
				myMat.SetVector("_EndDir2", GetDir(angle));
				mode2Angle = ((mode2Angle > 180f) ? 180f : mode2Angle);
				myMat.SetFloat("_Mode2", mode2Angle);
				if (mode2Angle == 180f)
				{
					myMat.SetFloat("_Mode3", 0f);
				}
			}
			IsMode2Enter = true;
			myMat.SetFloat("_Mode", (sweepAngle > 180f) ? 180f : sweepAngle);
			mScan += speed * deltaTime * 3f;
			if (m_Target != null)
			{
				m_Target.transform.localEulerAngles = new Vector3(0f, 0f, 0f - mScan);
			}
			// The raised speed also speeds up endAngle and mScan from the next frame.
			speed = 90f;
			if (mode2Angle == 180f)
			{
				if (m_Target != null)
				{
					m_Target.gameObject.SetActive(false);
				}
				speed = 30f;
				// OnCompletion is called without a check, so it must be assigned before a mode-2
				// sweep ends.
				OnCompletion(base.gameObject);
				IsMode2 = false;
			}
		}
		else
		{
			mScan += speed * deltaTime;
			// Once mode 2 has been entered, the target's rotation no longer follows here.
			if (m_Target != null && !IsMode2Enter)
			{
				m_Target.transform.localEulerAngles = new Vector3(0f, 0f, 0f - mScan);
			}
		}
	}

	private void Update()
	{
		change();
	}
}
