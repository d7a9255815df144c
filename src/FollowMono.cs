/*
 * Each frame copies tfTarget's local or world position, chosen by bLocal, onto this object, and
 * does nothing while no target is set.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class FollowMono : MonoBehaviour {

    public Transform tfTarget = null;
    public bool bLocal = false;
    void Update()
    {
        if (tfTarget == null)
        {
            return;
        }
        if (bLocal)
        {
            transform.localPosition = tfTarget.localPosition;
        }
        else
        {
            transform.position = tfTarget.position;
        }
    }
}
