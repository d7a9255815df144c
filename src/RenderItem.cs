/*
 * Stores an index and string parameters on a GameObject. Get returns the existing component or
 * adds one, and GetParam returns an empty string for an out-of-range index.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class RenderItem : MonoBehaviour
{
    public int Index;
    public string[] Params;

    public static RenderItem Get(GameObject go)
    {
        RenderItem component = go.GetComponent<RenderItem>();
        return component != null ? component : go.AddComponent<RenderItem>();
    }
    
    public string GetParam(int index)
    {
        if (index < 0 || index >= Params.Length)
        {
            return "";
        }
        return Params[index];
    }
}
