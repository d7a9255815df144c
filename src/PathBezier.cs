using UnityEngine;

/// <summary>
/// 三次贝塞尔曲线路径: start, two control points, end.
/// </summary>
public class PathBezier : MovePathBase
{
    public Vector3 p0;
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;

    public PathBezier(Vector3 start, Vector3 v1, Vector3 v2, Vector3 end)
    {
        Reset(start, v1, v2, end);
    }

    public void Reset(Vector3 start, Vector3 v1, Vector3 v2, Vector3 end)
    {
        p0 = start;
        p1 = v1;
        p2 = v2;
        p3 = end;
    }

    /// <summary>
    /// (1-t)³p0 + 3t(1-t)²p1 + 3t²(1-t)p2 + t³p3. Movers may pass t slightly above 1 on their last
    /// frame, so t is clamped to 0..1 and the end is hit exactly.
    /// </summary>
    public override void GetPointAtTime(float t, out Vector3 point)
    {
        t = Mathf.Clamp01(t);
        float dt = 1f - t;
        point = dt * dt * dt * p0 + 3f * dt * dt * t * p1 + 3f * dt * t * t * p2 + t * t * t * p3;
    }
}
