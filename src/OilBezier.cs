/*
 * Moves an object in a straight line by linear interpolation from a jittered start point to an end
 * point, after a delayed drop animation, and then tells Lua it has finished. setBezier stores the
 * path and schedules StartPlayAnimation after nIndex * nTime seconds. StartPlayAnimation places
 * the object, replays the "Icon" child's animator and schedules StartBezier after the stay time,
 * which sets the flag Update reads. Update moves the object each frame until it is within 0.01 of
 * the end point on x and y. clearOilBezierData then notifies Lua, resets the fields and cancels
 * pending invokes.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
class OilBezier : MonoBehaviour
{
    private bool _bStart = false;
    private Vector3 _startpos;
    private Vector3 _endpos;
    private float _nTime;
    private float _nJourney;
    private float _nTotalTime;
    private float _nStayTime;

    public bool _bLastOil = false;

    void Awake()
    {
        transform.Find("Icon").GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// The last item is the one whose nIndex equals totalCount. Next(-n, n) returns -n up to n-1,
    /// so totalCount 5 offsets each axis of the start by -0.05 to 0.04.
    /// </summary>
    public void setBezier(Vector3 startPos, Vector3 endPos, int nIndex, float nTime, float nStayTime,int totalCount)
    {
        if (nIndex == totalCount)
        {
            _bLastOil = true;
        }
        int xrand = totalCount;
        int yrand = totalCount;
        System.Random r1 = new System.Random(Guid.NewGuid().GetHashCode());
        float xvalue = r1.Next(-xrand, xrand)/100.0f;
        float yvalue = r1.Next(-yrand, yrand)/100.0f;

        // The two-argument Vector3 constructor sets z to 0, so the stored start point always has z
        // 0.
        startPos = new Vector3(startPos.x + xvalue, startPos.y + yvalue);
        
        _startpos = startPos;
        _endpos = endPos;
        var startTemp = _startpos;
        startTemp.z = 0;
        var endTemp = _endpos;
        endTemp.z = 0;
   

        _nJourney = Vector3.Distance(startTemp, endTemp);
        // The duration is the flat distance divided by 3, so the object moves at 3 units per
        // second. For example, a distance of 6 takes 2 seconds.
        _nTotalTime = _nJourney / 3f;
        _nStayTime = nStayTime;
        Invoke("StartPlayAnimation", (nIndex * nTime));
    }

    void StartPlayAnimation()
    {
        // The Icon is raised 30 units above its local origin and keeps its own z, so the drop
        // animation starts from above.
        transform.Find("Icon").localPosition = new Vector3(Vector3.zero.x, Vector3.zero.y + 30f, transform.Find("Icon").localPosition.z);
        transform.position = new Vector3(_startpos.x, _startpos.y, transform.position.z);

        var aniplay = transform.Find("Icon").GetComponent<Animator>();   
        aniplay.enabled = true;
        aniplay.Rebind();
        aniplay.Play("jinbidiaoluoAnimation");


        Invoke("StartBezier", _nStayTime);
    }


    void changeFreameSpeed()
    {

    }

    void StartBezier()
    {
        _bStart = true;
    }

    void Update()
    {
        if (_bStart)
        {
            _nTime += Time.deltaTime;
            // Vector3.Lerp clamps t to the range 0 to 1. Once _nTime passes _nTotalTime, the
            // position stays on the end point and the 0.01 check below is met.
            Vector3 v3 = Vector3.Lerp(_startpos, _endpos, (_nTime / _nTotalTime));
            transform.position = new Vector3(v3.x, v3.y, transform.position.z);
            
            if (Mathf.Abs(v3.x - _endpos.x) <= 0.01 && Mathf.Abs(v3.y - _endpos.y) <= 0.01)
            {
                clearOilBezierData();
            }
        }
    }


    void clearOilBezierData()
    {
        // Lua is called before the fields are reset, so its handler can still read _bLastOil.
        UI.Controller.UIManager.CallLuaFuncCall("OilBehaviorComplete", gameObject);
        _startpos = Vector3.zero;
        _endpos = Vector3.zero;
        _bStart = false;
        _nTime = 0;
        _nStayTime = 0;
        _bLastOil = false;
        CancelInvoke();
    }

}
