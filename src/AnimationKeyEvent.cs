/*
 * Forwards animation event calls carrying a name to one assignable callback; Get returns the
 * existing component or adds one.
 */
using UnityEngine;

[DisallowMultipleComponent]
[SLua.CustomLuaClass]
public class AnimationKeyEvent : MonoBehaviour
{
	public delegate void EventFunc(string eventName);

	public EventFunc eventFunc;

	public static AnimationKeyEvent Get(GameObject go)
	{
		return (go.GetComponent<AnimationKeyEvent>() == null) ? go.AddComponent<AnimationKeyEvent>() : go.GetComponent<AnimationKeyEvent>();
	}

	public void OnEventFunc(string eventName)
	{
		if (eventFunc != null)
		{
			eventFunc(eventName);
		}
	}
}
