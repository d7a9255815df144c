using UnityEngine;

/// <summary>
/// A path that a mover samples by time: t=0 is the start, t=1 the end.
/// </summary>
public abstract class MovePathBase
{
    /// <summary>
    /// The point at time t. Whether t outside 0..1 is clamped is up to the path.
    /// </summary>
    public abstract void GetPointAtTime(float t, out Vector3 point);
}
