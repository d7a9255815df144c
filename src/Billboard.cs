/*
 * Each frame turns the object toward the assigned camera. If none is assigned it uses
 * Camera.current, and it skips the frame when that is missing.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
	public Camera _targetCamera;

	private Quaternion direction;

	private void Start()
	{
		direction.x = base.transform.localRotation.x;
		direction.y = base.transform.localRotation.y;
		direction.z = base.transform.localRotation.z;
		direction.w = base.transform.localRotation.w;
	}

	private void Update()
	{
		Camera camera = null;
		if (_targetCamera != null)
		{
			camera = _targetCamera;
		}
		else
		{
			camera = Camera.current;
			if (!camera)
			{
				return;
			}
		}
		Vector3 toCamera = camera.transform.position - base.transform.position;
		// Only the z difference survives. Subtracting it gives the camera position at the object's
		// own depth, so the object turns within the XY plane.
		toCamera.x = (toCamera.y = 0f);
		base.transform.LookAt(camera.transform.position - toCamera);
	}
}
