/*
 * Animates two circle sprites as repeating expanding pulses, with the second pulse lagging behind
 * the first. Update advances both timers. A cycle ends when the second timer reaches actionTime +
 * loopInterval, and then both timers restart with the second one set back by circle2Delay.
 * UpdateCircle turns a timer into a scale and an alpha, and skips negative times, which mean that
 * circle has not started yet.
 */
using UnityEngine;

using SLua;

public class PlaneHeadCircleMono : MonoBehaviour
{
    public Transform circle_1 = null;
    public Transform circle_2 = null;
    public float loopInterval = 0.2f;
    public float actionTime = 0.35f;
    public float circle2Delay = 0.15f;

    

    float oneLoopTime = 0;
    float usedTime1 = 0;
    float usedTime2 = 0;
    Vector3 tmpScale = Vector3.one;
    Color tmpColor = new Color(1,1,1,1);
    float fScale = 1;

    SpriteRenderer sprite1;
    SpriteRenderer sprite2;
    void Awake()
    {
        oneLoopTime = actionTime + loopInterval;
        // A negative start holds circle 2 back. With the defaults it begins 0.15 s after circle 1,
        // and each cycle lasts 0.55 s on its timer.
        usedTime2 = -circle2Delay;
        sprite1 = circle_1.GetComponent<SpriteRenderer>();
        sprite2 = circle_2.GetComponent<SpriteRenderer>();
    }

    void UpdateCircle(Transform circle, SpriteRenderer sprite, float time)
    {
        if (time < 0)
        {
            return;
        }
        if ( time > actionTime - 0.06f )
        {
            tmpColor.a = Mathf.Clamp01( (actionTime-time)/0.06f );
        }
        else
        {
            tmpColor.a = 1;
        }
        sprite.color = tmpColor;
        
        // Scale grows linearly from 0.37 to 1 over actionTime and then holds at 1. Alpha fades
        // from 1 to 0 over the last 0.06 s, so with actionTime 0.35 the fade starts at 0.29 s.
        fScale = 0.37f + 0.63f*Mathf.Clamp01(time/actionTime);
        tmpScale.x = fScale;
        tmpScale.y = fScale;
        circle.localScale = tmpScale;
    }
    void Update()
    {
        if ( circle_1 == null || circle_2 == null )
        {
            return ;
        }
        usedTime1 += Time.deltaTime;
        usedTime2 += Time.deltaTime;
        if (usedTime2 >= oneLoopTime)
        {
            usedTime1 = 0;
            usedTime2 = -circle2Delay;
        }
        UpdateCircle(circle_1, sprite1, usedTime1);
        UpdateCircle(circle_2, sprite2, usedTime2);
    }
}
