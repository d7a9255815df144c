using UnityEngine;

/// <summary>
/// A path that a mover samples by time: t=0 is the start, t=1 the end.
/// </summary>
public abstract class MovePathBase
{
    /// <summary>
    /// The point at time t. t is not clamped.
    /// </summary>
    public abstract void GetPointAtTime(float t, out Vector3 point);
}
