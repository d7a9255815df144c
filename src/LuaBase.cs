/*
 * Declares a data-reset contract and a path description: begin, end and two extra points, look-at
 * settings, and distances.
 */
using UnityEngine;

public interface IGameData
{
    void ClearData();
}

public struct PathConfig
{
    public int pathType;
    public Vector3 pointBegin;
    public Vector3 pointEnd;
    public Vector3 pointParam1;
    public Vector3 pointParam2;
    public int lookAtType;
    public Vector3 pointLookAt1;
    public Vector3 pointLookAt2;
    public Vector3 pointLookAtOffset;
    public float distance;
    public float perCircleDistance;
}
