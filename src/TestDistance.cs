/*
 * Each frame moves target to this object's position, shifted by distance along world z.
 */
using UnityEngine;

public class TestDistance : MonoBehaviour {
    public GameObject target;
    public float distance;

    void Start()
    {
    }


    void Update () {
        if (target == null)
            return;
        Vector3 pos = transform.position;
        pos.z += distance;
        target.transform.position = pos;
	}
}
