/*
 * Spins up to three transforms about their z axis, and each one eases its current speed toward a
 * goal speed by changeSpeed per frame. Awake folds a direction of 1 or -1 into both the goal and
 * current speeds. SetDir and ChangeDir later flip only the goal speeds, so the spin slows through
 * zero and reverses. SetSleepTime puts a target into a mode where it turns through a set total
 * angle, pauses, and repeats. SetSpeedRate scales both the rotation and the pause timing.
 */
using SLua;
using UI.Controller;
using UnityEngine;
using UnityEngine.UI;

[CustomLuaClass]
public class RotationMono : MonoBehaviour
{
    public float speed1 = 100;
    public float speed2 = 100;
    public float speed3 = -100;
    public bool randomDir = true;
    public Transform target1;
    public Transform target2;
    public Transform target3;
    float speedGap = 0;

    bool bSleep1;
    bool bSleep2;
    bool bSleep3;
    float fDuration1;
    float fDuration2;
    float fDuration3;

    float virusSpeedRate = 1;
    float fSleep1;
    float fSleep2;
    float fSleep3;
    float fAngleCount1;
    float fAngleCount2;
    float fAngleCount3;
    float fSleepCount1;
    float fSleepCount2;
    float fSleepCount3;

    float curSpeed1 = 1;
    float curSpeed2 = 1;
    float curSpeed3 = 1;
    float changeSpeed = 1;
    int curDir = 1;
    bool bAwake = false;

    int virusID = 0;

    float skillRotateTime = 0;
    float skillSleepTime = 0;
    bool bSendEvent = false;

	void Awake ()
    {
        // Only target1 falls back to this transform; target2 or target3 left null are skipped in
        // Update.
        if (target1 == null)
        {
            target1 = transform;
        }
        if (randomDir)
        {
            // The direction is picked from frame parity and folded into the speeds here and by
            // SetDir. Speeds set later through SetSpeed are used as given.
            curDir = Time.frameCount%2 == 0 ? -1 : 1;
        }
        // With the default speed3 of -100, the third target turns opposite to the other two
        // whichever direction is chosen.
        speed1 *= curDir;
        speed2 *= curDir;
        speed3 *= curDir;

        // The current speeds start equal to the goals, so there is no easing at start.
        curSpeed1 = speed1;
        curSpeed2 = speed2;
        curSpeed3 = speed3;
        // bAwake marks that curDir is now folded into the speeds. A SetDir call before this only
        // records curDir, and Awake then applies it.
        bAwake = true;
    }
	
    /// <summary>
    /// targetFlag 1, 2 or 3 picks the goal speed to change, and any other value is ignored. The
    /// current speed eases to the new goal over later frames.
    /// </summary>
    public void SetSpeed(float fSpeed, int targetFlag = 1)
    {
        if (targetFlag == 1)
        {
            speed1 = fSpeed;
        }
        else if (targetFlag == 2)
        {
            speed2 = fSpeed;
        }
        else if (targetFlag == 3)
        {
            speed3 = fSpeed;
        }
    }

    /// <summary>
    /// This sets the current speed directly. The goal is unchanged, so easing toward it resumes the
    /// next frame.
    /// </summary>
    public void SetCurSpeed(float fSpeed, int targetFlag = 1)
    {
        if (targetFlag == 1)
        {
            curSpeed1 = fSpeed;
        }
        else if (targetFlag == 2)
        {
            curSpeed2 = fSpeed;
        }
        else if (targetFlag == 3)
        {
            curSpeed3 = fSpeed;
        }
    }

    /// <summary>
    /// The step is applied once per frame, not per second. Going from 0 to 100 at step 1 takes 100
    /// frames, however long those are.
    /// </summary>
    public void SetChangeSpeed(float fSpeed)
    {
        changeSpeed = fSpeed;
    }

    /// <summary>
    /// Once awake, the old direction is taken out of the goal speeds and the new one put in; the
    /// current speeds then ease over to them.
    /// </summary>
    public void SetDir(int dir)
    {
        if (bAwake)
        {
            // When dir equals curDir the factor is 1 and nothing changes. When dir is opposite the
            // factor is -1, so with curDir 1 and dir -1 a goal of 100 becomes -100.
            speed1 *= dir * curDir;
            speed2 *= dir * curDir;
            speed3 *= dir * curDir;
        }
        curDir = dir;
    }

    public void ChangeDir()
    {
        SetDir(curDir * -1);
    }

    void UpdateRotation(Transform target, float fAngle)
    {
        // virusSpeedRate multiplies the angle applied each frame without changing the stored
        // speeds.
        target.Rotate(Vector3.forward, fAngle * virusSpeedRate);
    }

    /// <summary>
    /// Moves curSpeed one step of changPer toward targetSpeed and clamps it so it never overshoots.
    /// A gap within 0.01 is left as it is. For example, current 100, goal -100 and step 30 give 70.
    /// speedGap is a field used only as scratch here.
    /// </summary>
    float UpdateSpeed(float curSpeed, float targetSpeed, float changPer)
    {
        speedGap = curSpeed - targetSpeed;
        if (speedGap > 0.01f)
        {
            curSpeed -= changPer;
            if (curSpeed < targetSpeed)
            {
                curSpeed = targetSpeed;
            }
        }
        else if (speedGap < -0.01f)
        {
            curSpeed += changPer;
            if (curSpeed > targetSpeed)
            {
                curSpeed = targetSpeed;
            }
        }
        return curSpeed;
    }

	void Update ()
    {
        if (target1 != null)
        {
            if (bSleep1)
            {
                // Run phase: accumulates the angle turned, either way, until it reaches fDuration,
                // then pauses.
                if (fAngleCount1 >= fDuration1)
                {
                    fSleepCount1 += Time.deltaTime;
                    // The pause counts scaled time, so a rate of 2 ends a 1 s pause after 0.5 s of
                    // real time.
                    if ((fSleepCount1 * virusSpeedRate) >= fSleep1)
                    {
                        fAngleCount1 = 0;
                        fSleepCount1 = 0;
                    }
                }
                else
                {
                    curSpeed1 = UpdateSpeed(curSpeed1, speed1, changeSpeed);
                    // The tally uses the speed before virusSpeedRate is applied. With a rate of 2,
                    // the target actually turns twice fDuration1 before pausing. The speed keeps
                    // easing only during the run phase and holds during the pause.
                    fAngleCount1 += Mathf.Abs(Time.deltaTime * curSpeed1);
                    UpdateRotation(target1, Time.deltaTime * curSpeed1);
                }
            }
            else
            {
                curSpeed1 = UpdateSpeed(curSpeed1, speed1, changeSpeed);
                UpdateRotation(target1, Time.deltaTime * curSpeed1);
            }
        }
        if (target2 != null)
        {
            if (bSleep2)
            {
                if (fAngleCount2 >= fDuration2)
                {
                    fSleepCount2 += Time.deltaTime;
                    if ((fSleepCount2 * virusSpeedRate) >= fSleep2)
                    {
                        fAngleCount2 = 0;
                        fSleepCount2 = 0;
                    }
                }
                else
                {
                    curSpeed2 = UpdateSpeed(curSpeed2, speed2, changeSpeed);
                    fAngleCount2 += Mathf.Abs(Time.deltaTime * curSpeed2);
                    UpdateRotation(target2, Time.deltaTime * curSpeed2);
                }
            }
            else
            {
                curSpeed2 = UpdateSpeed(curSpeed2, speed2, changeSpeed);
                UpdateRotation(target2, Time.deltaTime * curSpeed2);
            }
        }
        if (target3 != null)
        {
            if (bSleep3)
            {
                if (fAngleCount3 >= fDuration3)
                {
                    fSleepCount3 += Time.deltaTime;
                    if ((fSleepCount3 * virusSpeedRate) >= fSleep3)
                    {
                        fAngleCount3 = 0;
                        fSleepCount3 = 0;
                    }
                }
                else
                {
                    curSpeed3 = UpdateSpeed(curSpeed3, speed3, changeSpeed);
                    fAngleCount3 += Mathf.Abs(Time.deltaTime * curSpeed3);
                    UpdateRotation(target3, Time.deltaTime * curSpeed3);
                }
            }
            else
            {
                curSpeed3 = UpdateSpeed(curSpeed3, speed3, changeSpeed);
                UpdateRotation(target3, Time.deltaTime * curSpeed3);
            }
        }
    }
    /// <summary>
    /// n is the angle in degrees to turn per run and s is the pause length. iFlag picks the target,
    /// and other values are ignored. The counters are not reset, so a run already in progress
    /// continues against the new limits.
    /// </summary>
    public void SetSleepTime(float n, float s, int iFlag)
    {
        if (iFlag == 1)
        {
            bSleep1 = true;
            fDuration1 = n;
            fSleep1 = s;
            return;
        }
        else if (iFlag == 2)
        {
            bSleep2 = true;
            fDuration2 = n;
            fSleep2 = s;
            return;
        }
        else if (iFlag == 3)
        {
            bSleep3 = true;
            fDuration3 = n;
            fSleep3 = s;
        }
    }
    public void SetSpeedRate(float rate)
    {
        virusSpeedRate = rate;
    }
}
