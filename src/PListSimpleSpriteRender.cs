/*
 * Plays a frame animation built from the child objects in _PList: the current frame sits at the
 * first frame's original position and the rest are parked at farAwayPos. Init records that
 * position and parks every frame. Update then advances nCurFrame once per frameSpeed after delay,
 * handles loops, loop intervals and play counts, and calls SetSprite, which mirrors the index for
 * reverse play and fires onKeyFrame. Play, PlayReverse, Pause and Continue change this shared
 * state, and StartBlink makes Update fade every frame's SpriteRenderer alpha up and down.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class PListSimpleSpriteRender : MonoBehaviour
{
    public delegate void onFinishDelegate(GameObject go, int iParam);
    public delegate void onKeyFrameDelegate(GameObject go, int iParam);
    public List<GameObject> _PList = new List<GameObject>();
    public float frameSpeed = 0.2f;
    public bool bStartOnAwake = true;
    public bool bLoop = true;
    public bool bShowFirstWhenStop = true;
    public float delay;
    public float fLoopInterval = 0;
    public bool bLoopIntervalHide = false;
    public bool bPlayOverHide = false;
    public bool bPauseByBattle = false;
    public int iParam = 0;
    /// <summary>
    /// The frame object now placed at pos; SetSprite parks it before moving the next one in.
    /// </summary>
    [HideInInspector] private GameObject curFrameObj;
    private float fStartTime = 0;
    private float nextFrameTime = 0;
    int frameCount = 0;
    /// <summary>
    /// Next logical frame index to show: it equals frameCount once a run has been shown, and -1
    /// means hidden.
    /// </summary>
    int nCurFrame = 0;
    bool bStop = false;
    bool bReverse = false;
    bool bInit = false;
    Sprite tmpSprite;
    Vector3 pos;
    private int _playTimes = 1;
    /// <summary>
    /// When true, Play and PlayReverse rewind to frame 0; when false they go on from the current
    /// frame.
    /// </summary>
    private bool bReStart = true;
    private static Quaternion rotateZero = Quaternion.identity;
    /// <summary>
    /// Hidden frames are moved here rather than deactivated.
    /// </summary>
    private Vector3 farAwayPos = new Vector3(9999, 0, 0);
    public int mKeyframe = -1;

    public onFinishDelegate onFinish;
    public onFinishDelegate onKeyFrame;

    public bool isPlaying { get { return !bStop; } }

    public void SetSprite(int nFrame)
    {
        if (frameCount <= 0)
        {
            return;
        }
        if (mKeyframe != -1)
        {
            if (nFrame == mKeyframe)
            {
                if (onKeyFrame != null)
                {
                    onKeyFrame(gameObject, iParam);
                }
            }
        }
        // The key frame check above uses the index before this mirror. With 5 frames, index 1
        // plays frame 3 in reverse, and -1 stays -1.
        if (bReverse)
        {
            if (nFrame >= 0)
            {
                nFrame = frameCount - nFrame - 1;
            }
        }
        if (nFrame == -1)
        {
            curFrameObj.transform.localPosition = farAwayPos;
            return;
        }
        if (curFrameObj == _PList[nFrame])
        {
            curFrameObj.transform.localPosition = pos;
            return;
        }

        curFrameObj.transform.localPosition = farAwayPos;
        curFrameObj = _PList[nFrame];
        curFrameObj.transform.localPosition = pos;
    }

    public void Init()
    {
        // Init may run before Awake. The flag is set even when the list is empty, so an empty list
        // is not retried.
        if (bInit) { return; }
        bInit = true;

        frameCount = _PList.Count;

        if (frameCount == 0)
        {
            Debug.LogError("PListSimpleSpriteRender: 未指定序列帧对象!!!   gameObject = " + transform.name);
            return;
        }
        // Every frame is later shown at the first frame's starting position.
        pos = _PList[0].transform.localPosition;

        bStop = !bStartOnAwake;
        fStartTime = Time.time;
        curFrameObj = _PList[0];
        for (int a = 0; a < frameCount; ++a)
        {
            _PList[a].transform.localPosition = farAwayPos;
        }
    }
    void Awake()
    {
        Init();
    }

    void Update()
    {
        if (frameCount <= 0) { return; }

        if (bStop)
        {
            if (nCurFrame == frameCount)
            {
                return;
            }
        }

        if (bStop) { return; }
        if (Time.time < fStartTime + delay) { return; }

        UpdateBlink();

        // The time check sits only inside this branch, so the end-of-run branch below runs on the
        // first Update after the last frame is shown.
        if (nCurFrame < frameCount)
        {
            if (Time.time <= nextFrameTime)
            {
                return;
            }
            nextFrameTime = Time.time + frameSpeed;
            SetSprite(nCurFrame);
            ++nCurFrame;
        }
        else if (nCurFrame == frameCount)
        {
            if (bLoop == false)
            {
                // With playTimes 3, the first two ends bring the count to 2 and then 1 and
                // restart; the third brings it to 0 and stops.
                _playTimes--;
                if (_playTimes <= 0)
                {
                    // The object stays active unless bPlayOverHide is set.
                    gameObject.SetActive(bPlayOverHide == false);
                    bStop = true;
                    if (bShowFirstWhenStop) { SetSprite(0); }
                    if (onFinish != null)
                    {
                        onFinish(gameObject, iParam);
                    }
                }
                else
                {
                    nCurFrame = 0;
                }
            }
            else
            {
                nCurFrame = 0;
                // Without an interval, frame 0 follows after the usual frameSpeed wait. With one,
                // the wait is fLoopInterval, and the last frame stays visible unless
                // bLoopIntervalHide parks it.
                if (fLoopInterval == 0)
                {
                    if (Time.time <= nextFrameTime)
                    {
                        return;
                    }
                    nextFrameTime = Time.time + frameSpeed;
                    SetSprite(nCurFrame);
                    ++nCurFrame;
                }
                else
                {
                    nextFrameTime = Time.time + fLoopInterval;
                    if (bLoopIntervalHide)
                    {
                        SetSprite(-1);
                    }
                }
            }

        }
    }

    public void RestartWhenPlay(bool bFlag)
    {
        bReStart = bFlag;
    }

    private void StartPlay(bool isPlayOverHide, int playTimes)
    {
        if (bReStart)
        {
            // A delay above 0.01 seconds hides everything until Update passes fStartTime + delay;
            // otherwise frame 0 shows at once.
            if (frameCount <= 0 || delay > 0.01f)
            {
                SetSprite(-1);
            }
            else
            {
                SetSprite(0);
                nextFrameTime = Time.time + frameSpeed;
            }
            nCurFrame = 0;
            fStartTime = Time.time;
        }

        gameObject.SetActive(true);
        bStop = false;
        bPlayOverHide = isPlayOverHide;
        _playTimes = playTimes;
    }

    public void Play(bool isPlayOverHide = true, int playTimes = 1)
    {
        // Switching direction without a restart mirrors nCurFrame so the same physical frame comes
        // next: with 5 frames, 1 becomes 3.
        if (bReverse)
        {
            if (!bReStart)
            {
                if (nCurFrame > -1)
                {
                    nCurFrame = frameCount - nCurFrame - 1;
                }
                nextFrameTime = Time.time + frameSpeed;
            }
        }
        bReverse = false;
        StartPlay(isPlayOverHide, playTimes);
    }

    public void PlayReverse(bool isPlayOverHide = true, int playTimes = 1)
    {
        if (bReverse == false)
        {
            if (!bReStart)
            {
                if (nCurFrame > -1)
                {
                    nCurFrame = frameCount - nCurFrame - 1;
                }
                nextFrameTime = Time.time + frameSpeed;
            }
        }
        bReverse = true;
        StartPlay(isPlayOverHide, playTimes);
    }

    public void Continue()
    {
        bStop = false;
    }

    public void Pause(int nFrame)
    {
        bStop = true;
        // 0 only stops playback and leaves the shown frame as it is.
        if (nFrame == 0)
        {
            return;
        }
        if (nFrame > frameCount)
        {
            nFrame = frameCount;
        }
        if (nFrame < 0)
        {
            nCurFrame = -1;
        }

        // nFrame counts from 1: Pause(3) shows index 2, and values above frameCount show the last
        // frame. Continue resumes from nCurFrame.
        if (nFrame > 0)
        {
            nCurFrame = nFrame - 1;
        }
        SetSprite(nCurFrame);
    }

    private float fCurAlpha = 1;
    private float fBlinkSpeed = -1;
    Dictionary<int, SpriteRenderer> dicSpriteRender = new Dictionary<int, SpriteRenderer>();
    Color tmpColor = Color.white;
    private void SetAlpha(int nFrame, Color col)
    {
        if (dicSpriteRender.ContainsKey(nFrame))
        {
            dicSpriteRender[nFrame].color = col;
        }
        else
        {
            // Renderers are fetched lazily and cached; indexes outside the list are ignored.
            if (nFrame >= 0 && nFrame < frameCount)
            {
                dicSpriteRender[nFrame] = _PList[nFrame].GetComponent<SpriteRenderer>();
                dicSpriteRender[nFrame].color = col;
            }
        }
    }

    private void UpdateBlink()
    {
        if (!bBlinking)
        {
            return;
        }

        // Alpha moves by speed times frame time and reflects off 0 and 1, so -0.1 becomes 0.1 and
        // 1.1 becomes 0.9. Each bounce uses up one count.
        fCurAlpha += Time.deltaTime * fBlinkSpeed;
        if (fCurAlpha < 0)
        {
            tmpColor.a = 0;
            fCurAlpha = -fCurAlpha;
            fBlinkSpeed = -fBlinkSpeed;
            --nBlinkCount;
        }
        else if (fCurAlpha > 1)
        {
            tmpColor.a = 1;
            fCurAlpha = 2 - fCurAlpha;
            fBlinkSpeed = -fBlinkSpeed;
            --nBlinkCount;
        }
        else
        {
            tmpColor.a = fCurAlpha;
        }
        // This check runs before applying, so the value from the bounce that ends blinking is not
        // applied. Blinking only advances while Update is playing and past the delay.
        if (nBlinkCount <= 0)
        {
            bBlinking = false;
            return;
        }

        for (int a = 0; a < frameCount; ++a)
        {
            SetAlpha(a, tmpColor);
        }

    }

    bool bBlinking = false;
    int nBlinkCount = 0;

    /// <summary>
    /// Example: startAlpha 1, blinkSpeed -2 and blinkCount 2 fade to 0 in about 0.5 s, return to 1
    /// in about 1 s, then stop. A blinkCount of 0 or less ends blinking inside this call without
    /// changing any colour.
    /// </summary>
    public void StartBlink(float startAlpha, float blinkSpeed, int blinkCount)
    {
        fCurAlpha = startAlpha;
        bBlinking = true;
        fBlinkSpeed = blinkSpeed;
        nBlinkCount = blinkCount;

        UpdateBlink();
    }
}
