/*
 * Evaluates a quadratic Bézier curve, precomputing polynomial coefficients so each position lookup
 * is one a + b·t + c·t² sum.
 */
using UnityEngine;

/// <summary>
/// 二次贝塞尔曲线路径
/// </summary>
public class MyBezier : MovePathBase
{
    // 起点
    public Vector3 p0;
    // 控制点
    public Vector3 p1;
    // 终点
    public Vector3 p2;

    // 多项式系数
    private Vector3 a;
    private Vector3 b;
    private Vector3 c;

    public MyBezier(Vector3 v0, Vector3 v1, Vector3 v2)
    {
        p0 = v0;
        p1 = v1;
        p2 = v2;
        a = p0;
        // Expanding (1-t)²p0 + 2t(1-t)p1 + t²p2 gives these terms; at t = 0 the sum is p0, and at
        // t = 1, a + b + c equals p2.
        b = -2f * p0 + 2f * p1;
        c = p0 - 2f * p1 + p2;
    }

    /// <summary>
    /// 重新设置曲线的三个点
    /// </summary>
    public void Reset(Vector3 v0, Vector3 v1, Vector3 v2)
    {
        p0 = v0;
        p1 = v1;
        p2 = v2;
        // The coefficients must be recomputed here or GetPointAtTime would keep tracing the old
        // curve.
        a = p0;
        b = -2f * p0 + 2f * p1;
        c = p0 - 2f * p1 + p2;
    }

    /// <summary>
    /// 获取 t 时刻曲线上的点
    /// </summary>
    public override void GetPointAtTime(float t, out Vector3 point)
    {
        point = a + b * t + c * t * t;
    }
}
