/*
 * Moves its GameObject along a MyBezier curve through a start point, one control point and an end
 * point, in world or local space. Callers run ResetData, optionally SetComplete, then StartMove.
 * Each Update waits out the delay and samples the curve at the elapsed fraction of costTime, and
 * can turn the object to face its motion. When time runs out, movement stops and OnComplete gets
 * the object and the stored parameters.
 */
using UnityEngine;

using SLua;
using Utils;
using UI.Controller;
[CustomLuaClass]
public class BezierMove : MonoBehaviour {
    public delegate void MoveOverCallback(GameObject obj,int iParam,string sParam); 
    public MoveOverCallback OnComplete;

    public bool isWord = false;//使用世界坐标 or 本地坐标
    public bool isRotate = false;//是否总是面向运动方向

	public float defaultAngle = 90;//实例化后的初始角度


    private MyBezier path_bezier;
    private bool bStart;            //是否开始
    private float costTime;         //花费时间           
    private float dealyTime;        //延迟时间
    private float curTime;          //当前时间
    private int iParam;             //传递参数1-->lua表
    private string sParam;          //传递参数2-->lua表

    private Vector3 prePos;         //记录上一帧的位置
    private Vector3 tmpDir;         //辅助变量

    /// <summary>
    /// Resets time and leaves the move stopped, so StartMove must follow. The first MyBezier
    /// instance is reused by later calls.
    /// </summary>
    public void ResetData(Vector3 startPos, Vector3 v1, Vector3 endPos, float costtime, float delay)
    {
        if (path_bezier == null)
        {
            path_bezier = new MyBezier(startPos, v1, endPos);
        }
        else
        {
            path_bezier.Reset(startPos, v1, endPos);
        }
        costTime = costtime;
        dealyTime = delay;
        curTime = 0f;
        bStart = false;
    }

    public void SetComplete(int iparam = 0,string sparam = "")
    {
        iParam = iparam;
        sParam = sparam;
    }

    /// <summary>
    /// Seeds prePos from the current position so the first facing uses a real step. curTime is
    /// kept, so calling this after PauseMove resumes the move.
    /// </summary>
    public void StartMove()
    {
        if (isWord)
        {
            prePos = transform.position;
        }
        else
        {
            prePos = transform.localPosition;
        }
        bStart = true;
    }

    public void PauseMove()
    {
        bStart = false;
    }

	void Update () {

        if(bStart)
        {
            // The delay counts down only while the move is started.
            dealyTime -= Time.deltaTime;
            if(dealyTime<=0)
            {                
                curTime+= Time.deltaTime;
                Vector3 dis = Vector3.zero;
                // costTime must be above zero. Clamped, so the last frame ends on the end point.
                path_bezier.GetPointAtTime(Mathf.Clamp01(curTime / costTime), out dis);

                if (isWord)
                {					
                    this.transform.position = dis;
                    if (isRotate)
                    {
                        // Faces a point one step further along the latest displacement, i.e. the
                        // direction of travel.
                        this.transform.LookAt(dis + (dis - prePos));
                    }
                }
                else
                {					
                    this.transform.localPosition = dis;

                    // Skips turning on near-zero steps, where the direction would have no length.
                    if (isRotate && Vector3.Distance(dis, prePos) >= 0.001f)
                    {
                        // This rotation is then replaced by a Z-only angle: atan2 gives radians,
                        // 57.29578 converts to degrees and defaultAngle is added. A step straight
                        // up gives 90 + 90 = 180.
                        this.transform.localRotation = Quaternion.LookRotation(dis - prePos);
                        tmpDir = (dis - prePos).normalized;

                        //dir 是对单位向量dir_n 使用  atan、degree 计算而来				
                        tmpDir.z = Mathf.Atan2(tmpDir.y, tmpDir.x) * 57.29578f + defaultAngle;
                        tmpDir.x = 0;
                        tmpDir.y = 0;

                        transform.localEulerAngles = tmpDir;
                    }
                }
                prePos = dis;

                // Checked after the position is set, so with the clamp the object stands on the
                // end point before OnComplete runs once.
                if (curTime >= costTime)
                {
                    bStart = false;
                    if (OnComplete != null)
                    {
                        OnComplete(this.gameObject, iParam, sParam);
                    }
                }
            }
        }
	}
}
