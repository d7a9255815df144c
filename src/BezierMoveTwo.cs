/*
 * Moves its GameObject along a PathBezier curve through a start point, two control points and an
 * end point, in world or local space, over costTime seconds after an optional delay. Callers run
 * ResetData, then optionally SetComplete to store the values handed back, then StartMove. Update
 * samples the curve at the elapsed fraction and can turn the object to face its motion. It then
 * stops and raises OnComplete. Two helpers draw debug lines in the scene view.
 */
using UnityEngine;

using SLua;
using Utils;
using UI.Controller;
[CustomLuaClass]
public class BezierMoveTwo : MonoBehaviour {
    public delegate void MoveOverCallback(GameObject obj, int iParam, string sParam);
    public MoveOverCallback OnComplete;

    public bool isWord = false;//使用世界坐标 or 本地坐标
    public bool isRotate = false;//是否总是面向运动方向

    public float defaultAngle = 90;//实例化后的初始角度


    private PathBezier path_bezier;
    private bool bStart;            //是否开始
    private float costTime;         //花费时间           
    private float dealyTime;        //延迟时间
    private float curTime;          //当前时间
    private int iParam;             //传递参数1-->lua表
    private string sParam;          //传递参数2-->lua表

    private Vector3 prePos;         //记录上一帧的位置
    private Vector3 tmpDir;         //辅助变量

    /// <summary>
    /// Takes the start point, the two control points and the end point for PathBezier, resets time
    /// and leaves the move stopped until StartMove.
    /// </summary>
    public void ResetData(Vector3 startPos,Vector3 v1,Vector3 v2,Vector3 endPos,float costtime,float delay)
    {       
        if (path_bezier == null)
        {
            path_bezier = new PathBezier(startPos, v1, v2, endPos);
        }
        else
        {
            path_bezier.Reset(startPos, v1, v2, endPos);
        }
        costTime = costtime;
        dealyTime = delay;
        curTime = 0;
        bStart = false;
    }

    public void SetComplete(int iparam = 0, string sparam = "")
    {
        iParam = iparam;
        sParam = sparam;
    }

    /// <summary>
    /// prePos is seeded from the current position. curTime is not reset, so this also resumes a
    /// move after PauseMove.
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
            dealyTime -= Time.deltaTime;
            if(dealyTime<=0)
            {                
                curTime+= Time.deltaTime;
                Vector3 fromBezierV = Vector3.zero;
                // costTime must be above zero, since it divides the elapsed time.
                path_bezier.GetPointAtTime(curTime / costTime, out fromBezierV);

                if (isWord)
                {					
                    transform.position = fromBezierV;
                    if (isRotate)
                    {
                        // Looks one step ahead along the latest displacement.
                        transform.LookAt(fromBezierV + (fromBezierV - prePos));
                    }
                }
                else
                {					
                    transform.localPosition = fromBezierV;

					// The 0.001 threshold skips turning on near-zero steps, where the direction is
					// undefined.
					if(isRotate && Vector3.Distance(fromBezierV,prePos)>=0.001f)
					{
                        // This is then overwritten by a Z-only angle. For example, a rightward
                        // step gives atan2 0° plus defaultAngle 90, so Z is 90.
                        transform.localRotation = Quaternion.LookRotation(fromBezierV - prePos);
                        tmpDir = (fromBezierV - prePos).normalized;

						//dir 是对单位向量dir_n 使用  atan、degree 计算而来				
						tmpDir.z = Mathf.Atan2(tmpDir.y, tmpDir.x) * 57.29578f + defaultAngle;
						tmpDir.x = 0;
						tmpDir.y = 0;

						transform.localEulerAngles = tmpDir;
					}					
                }
				prePos = fromBezierV;
                // Finishing stops updates and calls OnComplete once with the values from
                // SetComplete.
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

    /// <summary>
    /// Joins consecutive points with white lines that last 50 seconds. Fewer than two points draw
    /// nothing.
    /// </summary>
    void DrawLine(Vector3[] points)
    {
        for (int i = 1; i < points.Length; i++)
        {
            Debug.DrawLine(points[i - 1], points[i], Color.white, 50);
        }
    }

    /// <summary>
    /// Draws a small white diamond whose corners sit 0.05 units from the point along x and y. Its
    /// four lines run left to bottom, bottom to right, right to top and top back to left.
    /// </summary>
    void DrawPoint(Vector3 point)
    {
        float length = 0.05f;

        Vector3 from = point;
        Vector3 to = point;

        from.x -= length;
        to.y -= length;
        Debug.DrawLine(from, to, Color.white, 50);
        from = to;
        to = point;

        to.x += length;
        Debug.DrawLine(from, to, Color.white, 50);
        from = to;
        to = point;
        to.y += length;
        Debug.DrawLine(from, to, Color.white, 50);
        from = to;
        to = point;
        to.x -= length;
        Debug.DrawLine(from, to, Color.white, 50);
    }

}
