/*
 * Moves its own GameObject along a cubic Bézier curve in its parent's local space and reports
 * arrival through onFinish. A play method (play4, play or play2) fills the control points V1..V4,
 * sets totalTime, resets playedTime and raises isPlay. Update then samples GetPoint once per frame
 * with t = playedTime / totalTime until the flight ends. SetIndex stores a number that is handed
 * back unchanged to onFinish.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class GoldFishEffect : MonoBehaviour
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
    int _index = -1;

    /// <summary>
    /// Multiplier on elapsed time. It starts at 1 and rises by 0.02 every frame of a flight, so at
    /// 60 frames per second it is 2.2 after one second, and a flight ends sooner than totalTime
    /// seconds.
    /// </summary>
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
            // The position is set before the end test. On the finishing frame playedTime /
            // totalTime is at least 1 and is clamped to 1, so the object lands exactly on V4.
            gb.transform.localPosition = GetPoint(V1, V2, V3, V4, playedTime / totalTime);
            if (playedTime >= totalTime)
            {
                // Resetting playedTime and timeSpeed lets the next play call start fresh. Only
                // play4 assigns endObject, so after play or play2 the callback gets whatever play4
                // last stored, or null.
                isPlay = false;
                playedTime = 0.0f;
                timeSpeed = 1f;
                if (onFinish != null)
                {
                    onFinish(gb, endObject, _index);
                }

            }
            else
            {
                playedTime += (Time.deltaTime * timeSpeed);
                timeSpeed += 0.02f;
            }
        }

    }
    public void play4(GameObject startGb, GameObject endGb, int dis, float speed)
    {
        //传进来的值
        startObject = startGb;
        endObject = endGb;
        // Both world positions are taken into the parent's local space, the space localPosition
        // uses.
        Vector3 startPos = gameObject.transform.parent.InverseTransformPoint(startGb.transform.position);
        Vector3 endPos = gameObject.transform.parent.InverseTransformPoint(endGb.transform.position);
        startPos = new Vector3(startPos.x, startPos.y, 0);
        endPos = new Vector3(endPos.x, endPos.y, 0);
        float dristance = Vector3.Distance(startPos, endPos);
        // The duration is distance over speed: 400 units at speed 800 gives 0.5 seconds before
        // timeSpeed speeds it up. Speed must be positive for the flight to end.
        totalTime = dristance / speed;

        // Only the sign of dis is kept. It becomes a quarter of the distance, truncated before
        // dividing, with that sign: a distance of 410.7 with dis = 1 gives 410 / 4 = 102.
        if (dis > 0)
        {
            dis = (int)Vector3.Distance(startPos, endPos) / 4;
        }
        else if (dis < 0 )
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
        // The shared control point is raised (or lowered) by dis from the midpoint. It shifts left
        // by |dis| / 2 (integer division) when the start is higher and right otherwise, 51 units
        // for dis = 102.
        if (startPos.y > endPos.y)
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 - Mathf.Abs(dis)/2, (startPos.y + endPos.y) / 2 + dis, 0);
        }
        else
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 + Mathf.Abs(dis)/2, (startPos.y + endPos.y) / 2 + dis, 0);
        }

        V3 = V2;

        playedTime = 0.0f;
        isPlay = true;
        gb.transform.localPosition = startPos;
    }
    /// <summary>
    /// Only the endpoints are converted from world space; param1 and param2 are used unchanged as
    /// the local control points V2 and V3.
    /// </summary>
    public void play(Vector3 startPos, Vector3 endPos, Vector3 param1, Vector3 param2, float time)
    {
        //单贝曲线
        startPos = gameObject.transform.parent.InverseTransformPoint(startPos);
        endPos = gameObject.transform.parent.InverseTransformPoint(endPos);
        Vector3 v0 = startPos;
        Vector3 v1 = param1;
        Vector3 v2 = param2;
        Vector3 v3 = endPos;
        v0 = transform.TransformPoint(startPos);
        v1 = transform.TransformPoint(v1);
        v2 = transform.TransformPoint(v2);
        v3 = transform.TransformPoint(endPos);

        pathBezier = new PathBezier(v0, v1, v2, v3);
        V1 = startPos;
        V2 = param1;
        V3 = param2;
        V4 = endPos;
        totalTime = time;

        playedTime = 0.0f;
        isPlay = true;
        gb.transform.localPosition = startPos;

    }


    public void play2(Vector3 startPos, Vector3 endPos, int dis, float time)
    {
        // Builds the same arc as play4, from world positions and an explicit duration. Here dis is
        // measured before z is zeroed, so a depth difference between the points also widens the
        // arc.
        startPos = transform.parent.InverseTransformPoint(startPos);
        endPos = transform.parent.InverseTransformPoint(endPos);

        if (dis>0)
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
        if (startPos.y > endPos.y)
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 - Mathf.Abs(dis) / 2, (startPos.y + endPos.y) / 2 + dis, 0);
        }
        else
        {
            V2 = new Vector3((startPos.x + endPos.x) / 2 + Mathf.Abs(dis) / 2, (startPos.y + endPos.y) / 2 + dis, 0);
        }

        V3 = V2;

        totalTime = time;

        playedTime = 0.0f;
        isPlay = true;
        gb.transform.localPosition = startPos;

    }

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

    public void SetIndex(int index)
    {
        _index = index;
    }


}
