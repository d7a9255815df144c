/*
 * Computes a trigger time in milliseconds and registers the timer with TimerManager as soon as it
 * is constructed. Callback runs the handler and logs any exception instead of letting it
 * propagate.
 */
using System;
using UnityEngine;

public class Timer : IComparable
{
	public long _triggerTime;
	public bool _active;
	public bool _inactiveWhenSceneChange;
	public event TimerEvent _callback;

	public Timer(float delayTime, TimerEvent callback, int type = 1, bool inactiveWhenSceneChange = true)
	{
		if (type == 1)
		{
			// Game time, e.g. delay 2 at Time.time 10.5 gives 12500.
			_triggerTime = (long)((delayTime + Time.time) * 1000f);
		}
		else
		{
			// File time counts 100 ns ticks, so dividing by 10000 gives milliseconds.
			_triggerTime = (long)(delayTime * 1000f) + DateTime.Now.ToFileTime() / 10000L;
		}
		_callback = callback;
		_active = true;
		_inactiveWhenSceneChange = inactiveWhenSceneChange;
		TimerManager.GetInstance().AddTimer(this, type);
	}

	public virtual void Callback()
	{
		if (_callback == null)
		{
			return;
		}
		try
		{
			_callback();
		}
		catch (Exception ex)
		{
			Utils.LogSys.Log(ex.ToString());
		}
	}
	public int CompareTo(object other)
	{
		// The comparison is reversed, so later trigger times sort first.
		return (other as Timer)._triggerTime.CompareTo(_triggerTime);
	}
}
