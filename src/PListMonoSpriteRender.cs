using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class PListMonoSpriteRender : MonoBehaviour
{
    public delegate void onFinishDelegate(GameObject go, int iParam);
    public delegate void onKeyFrameDelegate(GameObject go, int iParam);
    public string pListName = "";
    public UnityEngine.U2D.SpriteAtlas atlas;
    public float frameSpeed = 0.2f;
    public bool bStartOnAwake = true;
    public bool bLoop = true;
    public bool bShowFirstWhenStop = true;
    public GameObject spriteRenderFirst;
    public float delay;
    public float fLoopInterval = 0;
    public bool bLoopIntervalHide = false;
    public bool bPlayOverHide = false;
    public bool bPauseByBattle = false;
    public int iParam = 0;
    [HideInInspector] private float fStartTime = 0;
    private float nextFrameTime = 0;
    private static Dictionary<string, BetterList<Sprite>> _dicPool = new Dictionary<string, BetterList<Sprite>>();
    private static Dictionary<string, int> _dicRefCount = new Dictionary<string, int>();
    private Dictionary<int, GameObject> dicFrames = new Dictionary<int, GameObject>();
    private Dictionary<int, SpriteRenderer> dicSpriteRender = new Dictionary<int, SpriteRenderer>();

    private static BetterList<Sprite> GetSpriteList(string sName)
    {
        if (!_dicPool.ContainsKey(sName))
        {
            _dicPool.Add(sName, new BetterList<Sprite>());
        }
        return _dicPool[sName];
    }

    private static void AddRefCount(string sName)
    {
        if (!_dicRefCount.ContainsKey(sName))
        {
            _dicRefCount.Add(sName, 0);
        }
        _dicRefCount[sName] += 1;
    }

    public static void DelRefCount(string sName)
    {
        if (!_dicRefCount.ContainsKey(sName))
        {
            _dicRefCount.Add(sName, 0);
        }
        else
        {
            _dicRefCount[sName] -= 1;
        }
        if (_dicRefCount[sName] <= 0)
        {
            _dicRefCount[sName] = 0;
            if (_dicPool.ContainsKey(sName))
            {
                _dicPool[sName].Clear();
                _dicPool.Remove(sName);
#if UNITY_EDITOR
                Resources.UnloadUnusedAssets();
#endif
            }
        }
    }

    BetterList<Sprite> framSprites;
    int frameCount = 0;
    int nCurFrame = 0;
    int nShownFrame = 0;
    bool bStop = false;
    bool bReverse = false;
    bool bInit = false;
    Sprite tmpSprite;
    Vector3 pos;
    private int _playTimes = 1;
    private bool bReStart = true;
    private static Quaternion rotateZero = Quaternion.identity;
    private Vector3 farAwayPos = new Vector3(9999, 0, 0);
    public int mKeyframe = -1;
    private string sKeyName;
    private bool usedPool;

    public onFinishDelegate onFinish;
    public onFinishDelegate onKeyFrame;

    public bool isPlaying { get { return !bStop; } }

    private void SetListName(string name)
    {
        if (atlas == null) { return; }
        frameCount = 0;
        if (name == null || name == "")
        {
            Debug.LogError("PListMonoSpriteRender: 未指定pListName!!!   gameObject = " + transform.name);
            return;
        }
        sKeyName = atlas.name + "+" + name;
        framSprites = GetSpriteList(sKeyName);
        if (framSprites.size > 0)
        {
            AddRefCount(sKeyName);
            usedPool = true;
            frameCount = framSprites.size;
            return;
        }
        for (int a = 0; a < 20; a++)
        {
            string sName = name + a.ToString();
            tmpSprite = atlas.GetSprite(sName);
            if (tmpSprite != null)
            {
                framSprites.Add(tmpSprite);
                ++frameCount;
            }
            else
            {
                if (a != 0)
                {
                    break;
                }
            }
        }
        AddRefCount(sKeyName);
        usedPool = true;
    }

    public void ChangepListName(string name)
    {
        if (pListName.Equals(name)) { return; }
        if (usedPool) { DelRefCount(sKeyName); }
        usedPool = false;

        pListName = name;
        SetListName(name);

        bStop = false;
        fStartTime = Time.time;
        nCurFrame = 0;
        for (int a = 0; a < frameCount; a++)
        {
            if (dicFrames.ContainsKey(a))
            {
                dicFrames[a].GetComponent<SpriteRenderer>().sprite = framSprites[a];
            }
        }
        _playTimes = 1;
        bPlayOverHide = false;
    }

    public void SetSprite(int nFrame)
    {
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
        if (bReverse)
        {
            if (nFrame >= 0)
            {
                nFrame = frameCount - nFrame - 1;
            }
        }
        if (nFrame == -1)
        {
            spriteRenderFirst.transform.localPosition = farAwayPos;
            return;
        }
        nShownFrame = nFrame;
        if (dicFrames.ContainsKey(nFrame))
        {
            if (spriteRenderFirst == dicFrames[nFrame])
            {
                spriteRenderFirst.transform.localPosition = pos;
                tmpColor.a = fCurAlpha;
                UpdateCurFrameAlpha();
                return;
            }

            spriteRenderFirst.transform.localPosition = farAwayPos;
            spriteRenderFirst = dicFrames[nFrame];
            spriteRenderFirst.transform.localPosition = pos;
            UpdateCurFrameAlpha();
        }
        else
        {
            spriteRenderFirst.transform.localPosition = farAwayPos;
            GameObject newObj = GameObject.Instantiate(spriteRenderFirst);
            newObj.transform.SetParent(spriteRenderFirst.transform.parent);
            newObj.transform.name = pListName + (nFrame + 1);
            newObj.transform.localPosition = pos;
            newObj.transform.localScale = spriteRenderFirst.transform.localScale;
            newObj.transform.localRotation = rotateZero;

            dicFrames.Add(nFrame, newObj);
            newObj.GetComponent<SpriteRenderer>().sprite = framSprites[nFrame];

            spriteRenderFirst = newObj;
            UpdateCurFrameAlpha();
        }
    }

    public void Init()
    {
        if (bInit) { return; }
        bInit = true;

        if (atlas == null)
        {
            Debug.LogError("PListMonoSpriteRender: 未指定图集atlas!!!   gameObject = " + transform.name);
            return;
        }
        if (spriteRenderFirst == null)
        {
            Debug.LogError("PListMonoSpriteRender: 未指定第一帧对象!!!   gameObject = " + transform.name);
            return;
        }
        dicFrames.Add(0, spriteRenderFirst);
        pos = spriteRenderFirst.transform.localPosition;

        SetListName(pListName);

        bStop = !bStartOnAwake;
        fStartTime = Time.time;
    }
    void Awake()
    {
        Init();
    }
    void OnDestroy()
    {
        if (usedPool)
        {
            DelRefCount(sKeyName);
        }
    }

    void Update()
    {
        if (framSprites == null || framSprites.size <= 0) { return; }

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

        if (Time.time <= nextFrameTime)
        {
            return;
        }

        if (nCurFrame < frameCount)
        {
            nextFrameTime = Time.time + frameSpeed;
            SetSprite(nCurFrame);
            ++nCurFrame;
        }
        else if (nCurFrame == frameCount)
        {
            if (bLoop == false)
            {
                _playTimes--;
                if (_playTimes <= 0)
                {
                    gameObject.SetActive(bPlayOverHide == false);
                    bStop = true;
                    if (bShowFirstWhenStop) { SetSprite(0); }
                    if (onFinish != null) { onFinish(gameObject, iParam); }
                }
                else
                {
                    nCurFrame = 0;
                }
            }
            else
            {
                nCurFrame = 0;
                if (fLoopInterval == 0)
                {
                    if (Time.time <= nextFrameTime) { return; }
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
            if (framSprites.size <= 0 || delay > 0.01f)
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
        fCurAlpha = 1;
        bBlinking = false;
        if (dicSpriteRender.Count > 0)
        {
            tmpColor.a = 1;
            var em = dicSpriteRender.GetEnumerator();
            while (em.MoveNext())
            {
                em.Current.Value.color = tmpColor;
            }
        }
    }

    public void Play(bool isPlayOverHide = true, int playTimes = 1)
    {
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

        if (nFrame > 0)
        {
            nCurFrame = nFrame - 1;
        }
        SetSprite(nCurFrame);
    }

    private float fCurAlpha = 1;
    private float fBlinkSpeed = -1;
    bool bBlinking = false;
    int nBlinkCount = 0;
    Color tmpColor = Color.white;

    void UpdateCurFrameAlpha()
    {
        if (bBlinking)
        {
            tmpColor.a = fCurAlpha;
            SetAlpha(nShownFrame, tmpColor);
        }
    }

    void SetAlpha(int nFrame, Color col)
    {
        if (dicSpriteRender.ContainsKey(nFrame))
        {
            dicSpriteRender[nFrame].color = col;
        }
        else
        {
            if (dicFrames.ContainsKey(nFrame))
            {
                dicSpriteRender[nFrame] = dicFrames[nFrame].GetComponent<SpriteRenderer>();
                dicSpriteRender[nFrame].color = col;
            }
        }
    }

    public void StartBlink(float blinkSpeed, int blinkCount)
    {
        bBlinking = true;
        fBlinkSpeed = blinkSpeed;
        nBlinkCount = blinkCount;
    }

    void UpdateBlink()
    {
        if (!bBlinking)
        {
            return;
        }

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
        if (nBlinkCount < 0)
        {
            bBlinking = false;
            return;
        }

        SetAlpha(nShownFrame, tmpColor);
    }
}
