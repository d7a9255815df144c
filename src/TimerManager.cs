/*
 * Holds game-time timers (type 1) and wall-clock timers (any other type) in two queues; each
 * Update pops every timer due by its kind's millisecond clock and calls the active ones once.
 */
using System;
using UnityEngine;

/// <summary>
/// 定时器管理：每帧取出到时的定时器并回调一次。类型 1 按游戏时间，其他类型按系统时间（毫秒）
/// </summary>
public class TimerManager : Utils.Singleton<TimerManager>
{
	// Timer.CompareTo is reversed, so the earliest trigger time is on top.
	private readonly PriorityQueue<Timer> _gameTimers = new PriorityQueue<Timer>();
	private readonly PriorityQueue<Timer> _realTimers = new PriorityQueue<Timer>();

	public static TimerManager GetInstance()
	{
		return getInstance();
	}

	public void AddTimer(Timer timer, int type)
	{
		(type == 1 ? _gameTimers : _realTimers).Push(timer);
	}

	void Update()
	{
		Fire(_gameTimers, (long)(Time.time * 1000f));
		// File time counts 100 ns ticks, so dividing by 10000 gives milliseconds.
		Fire(_realTimers, DateTime.Now.ToFileTime() / 10000L);
	}

	private static void Fire(PriorityQueue<Timer> queue, long now)
	{
		while (queue.Count > 0 && queue.Top()._triggerTime <= now)
		{
			Timer timer = queue.Pop();
			if (timer._active)
			{
				timer.Callback();
			}
		}
	}
}
