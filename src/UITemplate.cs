/*
 * Empty marker component, allowed at most once per GameObject, with no behaviour of its own.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class UITemplate : MonoBehaviour {

}
