/*
 * Exposes simple GameObject operations as public methods: toggling activity, facing a target,
 * sending a message, reparenting and moving.
 */
using UnityEngine;

public class BaseActionMono : MonoBehaviour
{
	public void Active()
	{
		base.gameObject.SetActive(true);
	}

	public void Deactive()
	{
		base.gameObject.SetActive(false);
	}

	public void Lookat(Transform target)
	{
		base.gameObject.transform.LookAt(target);
	}

	public void SendMessage(string strMsg)
	{
		base.gameObject.SendMessage(strMsg);
	}

	public void SetParent(Transform parent)
	{
		base.gameObject.transform.SetParent(parent);
	}

	public void MoveTo(Transform target)
	{
		// Moves by the target's world position as an offset along this object's own axes.
		base.gameObject.transform.Translate(target.position);
	}
}
