/*
 * Enlarges a camera's view when the screen is narrower than AdjustorTools.initialAspect, scaling
 * from the field of view or orthographic size stored at Awake or by the setters, so repeated Init
 * calls do not compound. Init runs at Awake, again 2.5 seconds later, and after each setter; the
 * static _isHeightFull is shared by every instance and reflects the last Init to run.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[SLua.CustomLuaClass]
public class CameraAjustor : MonoBehaviour
{
    private float _fFieldOfView = 60f; //透视摄像机玩家摄像机FieldOfView默认为60
    private float _fOrthographicSize = 60f;//正交摄像机size
    public float canvasScale = 1f;  // UI缩放倍数
    public static bool _isHeightFull = true;

    void Awake()
    {
        Camera c = GetComponent<Camera>();

        _fFieldOfView = c.fieldOfView; //透视摄像机玩家摄像机FieldOfView默认为60
        _fOrthographicSize = c.orthographicSize;//正交摄像机size

        Init();
        Invoke("Init", 2.5f);
    }

    /// <summary>
    /// 设置透视摄像机视域大小，会根据不同的分辨率进行自动适配
    /// </summary>
    public void SetFieldOfView(float fSize)
    {
        _fFieldOfView = fSize;
        Camera c = GetComponent<Camera>();
        c.fieldOfView = fSize;
        Init();
    }

    public void SetOrthographicSize(float fSize)
    {
        _fOrthographicSize = fSize;
        Camera c = GetComponent<Camera>();
        c.orthographicSize = fSize;
        Init();
    }

    /// <summary>
    /// 摄像机适配方法
    /// </summary>
    public void Init()
    {
        Camera c = GetComponent<Camera>();
        if (c != null)
        {
            if (c.orthographic)
            {
                if (AdjustorTools.screenAspect > AdjustorTools.initialAspect)
                {
                    _isHeightFull = true;
                }
                else if (AdjustorTools.screenAspect < AdjustorTools.initialAspect)
                {
                    // Example: initialAspect 16/9 and screenAspect 4/3 give a ratio of about 1.33,
                    // so a stored size of 60 becomes 80.
                    float _aspect = AdjustorTools.initialAspect / AdjustorTools.screenAspect;

                    c.orthographicSize = _fOrthographicSize * _aspect;

                    _isHeightFull = false;
                }
            }
            else
            {
                if (AdjustorTools.screenAspect < AdjustorTools.initialAspect)
                {
                    // Same case in perspective: 1.33 × 0.97 ≈ 1.29, so a stored field of view of
                    // 60 becomes about 77.6.
                    float aspect = 1 * 0.97f * AdjustorTools.initialAspect / AdjustorTools.screenAspect;

                    c.fieldOfView = _fFieldOfView * aspect;

                    _isHeightFull = true;
                }
                else if (AdjustorTools.screenAspect > AdjustorTools.minAspect_Scene)
                {
                    _isHeightFull = true;
                }
            }
        }
       
    }


}
