/*
 * After StartPlay or Replay, Update polls each frame until every child particle system has stopped
 * or outlived its main duration. It then raises onDestroyEvent and destroys or deactivates the
 * GameObject, depending on the mode. In eNone mode it waits indefinitely.
 */
using System;
using UnityEngine;

public class AutoHideOrDestroyEffect : MonoBehaviour
{
	public enum EType
	{
		eNone,
		eAutoDestroy,
		eAutoHide
	}

	public delegate void onDestroyDelegate();

	public EType _eType = EType.eAutoDestroy;

	private float _fPlayStartTime;

	private bool _bStart;

	private ParticleSystem[] particleSystems;

	[HideInInspector]
	public event onDestroyDelegate onDestroyEvent;

	private void autoDestroy()
	{
		// Clearing _bStart first means a hidden effect stays inactive until StartPlay or Replay
		// arms it again.
		_bStart = false;
		if (this.onDestroyEvent != null)
		{
			this.onDestroyEvent();
		}
		if (base.gameObject != null)
		{
			if (_eType == EType.eAutoDestroy)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
			else
			{
				base.gameObject.SetActive(false);
			}
		}
	}

	public void StartPlay(int iType = 0)
	{
		// A value of 1 destroys and 2 hides. Both 0, the default argument, and values above 2
		// select eNone, which never ends the effect.
		if (iType > 2)
		{
			_eType = EType.eNone;
		}
		else
		{
			_eType = (EType)iType;
		}
		_fPlayStartTime = Time.time;
		_bStart = true;
	}

	public void Replay()
	{
		_fPlayStartTime = Time.time;
		_bStart = true;
	}

	public bool isStopped()
	{
		if (base.gameObject == null)
		{
			return true;
		}
		bool result = false;
		// Returns false before Start fills the array. An empty array returns true, so an effect
		// without particle systems ends on the first armed frame.
		if (particleSystems != null)
		{
			result = true;
			foreach (ParticleSystem particleSystem in particleSystems)
			{
				bool durationPassed = Time.time - _fPlayStartTime > particleSystem.main.duration;
				result = result && (particleSystem.isStopped || durationPassed);
			}
		}
		return result;
	}

	private void Start()
	{
		// Includes inactive children, so systems that are switched off still count.
		particleSystems = base.gameObject.GetComponentsInChildren<ParticleSystem>(true);
	}

	private void Update()
	{
		if (_bStart && _eType != EType.eNone && isStopped())
		{
			autoDestroy();
		}
	}
}
