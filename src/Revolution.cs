/*
 * Each frame orbits the object around Axis's position about the world z axis by RotateSpeed
 * degrees.
 */
using UnityEngine;

public class Revolution : MonoBehaviour
{
	public GameObject Axis;

	public float RotateSpeed;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.RotateAround(Axis.transform.position, Vector3.forward, RotateSpeed);
	}
}
