/*
 * Flies its own GameObject along a cubic Bézier arc and calls onFinish on arrival. A play method
 * sets V1..V4, totalTime and isPlay, and Update samples GetPoint with a clock that speeds up by
 * 0.02 per frame. Both play methods take positions that are already in the parent's local space.
 * They differ only in how far the shared control point is pushed from the midpoint.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class GoldFlyEffect : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go, GameObject target, int index);

    private GameObject gb;
    private bool isPlay = false;
    private float playedTime = 0.0f;
    private float totalTime = 0.0f;
    public VoidDelegate onFinish;
    

    //贝塞尔曲线数据
    PathBezier pathBezier;

    //起始和终点的节点
    GameObject startObject;
    GameObject endObject;

    //控制点
    Vector3 V1;
    Vector3 V2;
    Vector3 V3;
    Vector3 V4;
    int _index=-1;

    float timeSpeed = 1f;

    // Use this for initialization
    void Awake()
    {
        gb = this.transform.gameObject;
    }

    void Start()
    {
        gb = this.transform.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (isPlay)
        {
            gb.transform.localPosition = GetPoint(V1, V2, V3, V4, playedTime / totalTime);
            // Sampling before the end test means the last frame clamps t to 1 and places the
            // object exactly on V4.
            if (playedTime >= totalTime)
            {
                isPlay = false;
                playedTime = 0.0f;
                timeSpeed = 1f;
                if (onFinish != null)
                {
                    // endObject is never assigned in this class, so the second argument is null.
                    onFinish(gb, endObject,_index);
                }

            }
            else
            {
                playedTime += (Time.deltaTime*timeSpeed);
                timeSpeed += 0.02f;
            }
        }

    }
    public void play(Vector3 startPos, Vector3 endPos, int dis, float time)
    {
        // dis keeps only its sign and becomes a quarter of the truncated distance, so a distance
        // of 300 with a positive dis gives 75.
        if (dis > 0)
        {
            dis = (int)Vector3.Distance(startPos, endPos) / 4;
        }
        else if (dis < 0)
        {
            dis = -(int)Vector3.Distance(startPos, endPos) / 4;
        }
        else
        {
            dis = 0;
        }

        startPos = new Vector3(startPos.x, startPos.y, 0);
        endPos = new Vector3(endPos.x, endPos.y, 0);
        V1 = startPos;
        V4 = endPos;
        // The arc always bulges upward by |dis| / 3, and x shifts by the signed dis / 7. For dis =
        // 75 that is 25 up and 10 sideways; a negative dis reverses the sideways shift.
        if (startPos.y > endPos.y)
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 - dis/7, (startPos.y + endPos.y) / 2 + Mathf.Abs(dis)/3, 0);
        }
        else
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 + dis/7, (startPos.y + endPos.y) / 2 + Mathf.Abs(dis)/3, 0);
        }

        V3 = V2;


        totalTime = time;

        playedTime = 0.0f;
        isPlay = true;
        gb.transform.localPosition = startPos;

    }

    public void play2(Vector3 startPos, Vector3 endPos, int dis, float time)
    {
        if (dis > 0)
        {
            dis = (int)Vector3.Distance(startPos, endPos) / 4;
        }
        else if (dis < 0)
        {
            dis = -(int)Vector3.Distance(startPos, endPos) / 4;
        }
        else
        {
            dis = 0;
        }

        startPos = new Vector3(startPos.x, startPos.y, 0);
        endPos = new Vector3(endPos.x, endPos.y, 0);
        V1 = startPos;
        V4 = endPos;
        // This arc is much taller than play's, rising by dis * 2 and shifting sideways by |dis| /
        // 2. For dis = 75 that is 150 up and 37 sideways; a negative dis bends it downward.
        if (startPos.y > endPos.y)
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 - Mathf.Abs(dis)/2, (startPos.y + endPos.y) / 2 + dis*2, 0);
        }
        else
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 + Mathf.Abs(dis)/2, (startPos.y + endPos.y) / 2 + dis*2, 0);
        }

        V3 = V2;


        totalTime = time;

        playedTime = 0.0f;
        isPlay = true;
        gb.transform.localPosition = startPos;
    }

    /// <summary>
    /// Cubic Bézier in Bernstein form, with t clamped to 0..1. At t = 0.5 the weights are 0.125,
    /// 0.375, 0.375 and 0.125, so with V2 equal to V3 the shared control point carries 0.75 of the
    /// midpoint.
    /// </summary>
    public Vector3 GetPoint(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        t = Mathf.Clamp01(t);
        float dt = 1.0f - t;

        float a = dt * dt * dt;
        float b = 3.0f * dt * dt * t;
        float c = 3.0f * dt * t * t;
        float d = t * t * t;

        return a * p0 + b * p1 + c * p2 + d * p3;
    }

    /// <summary>
    /// Stored only to be passed back as the third onFinish argument; it stays -1 until set.
    /// </summary>
    public void SetIndex(int index)
    {
        _index = index;
    }


}
