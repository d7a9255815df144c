/*
 * Declares TimerEvent, a delegate that takes no arguments and returns nothing.
 */
using UnityEngine;

public delegate void TimerEvent();
