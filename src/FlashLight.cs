/*
 * Steps a highlight around a ring of registered images. The lit slot is scaled to 1.1 and made
 * opaque, and the previous one goes back to scale 1 and alpha 0. AddTweenAlpha registers slots in
 * order, and SetParam sets the first step time and the number of full rounds. StartCircle begins a
 * run. Update advances one slot per step with a sound, first speeding up and then slowing. The run
 * finishes on the target slot and raises OnComplete.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SLua;
using Utils;

using UI.Controller;
using System;

using UnityEngine.Profiling;
public class FlashLight : MonoBehaviour
{
    public delegate void onCompleteEvent();
    public onCompleteEvent OnComplete;

    public int perCount = 6;
    List<Image> _spList = new List<Image>();      //图片素材列表
    int _startIndex = 1;           //起点索引0-6
    int _toIndex = 6;              //终点索引
    int _totalCount = 2;          //总共转几次 （+1s)
    float _dur = 0.3f;             //总时长
    float _initDur = 0.3f;         //初始持续时间

    /// <summary>
    /// The slot currently lit, or -1 before any. StartCircle does not reset it, so the next run
    /// first clears the old highlight.
    /// </summary>
    int _lastIndex = -1;             //最后索引
    List<Transform> _trList = new List<Transform>(); //transform 索引
    void Start()
    {

    }

    bool _start = false;
    int _moveCount = 0;  //动作数 
    int _nowSelect = 0;   //当前动作index
    float _passTime = 0f;
    int _count = 0;
    bool _isStop = false;
    bool isPlaySound;
    void Update()
    {
        if (!_start)
        {
            return;
        }
        _passTime += Time.deltaTime;
        if (_passTime >= _dur)
        {
            // With no steps left, the highlight moves from the last stepped slot to _toIndex and
            // OnComplete fires.
            if (_moveCount == 0)
            {
                _start = false;
                if (_lastIndex < _trList.Count && _lastIndex >= 0)
                {
                    _trList[_lastIndex].localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    _spList[_lastIndex].color = new Color(_spList[_toIndex].color.r, _spList[_toIndex].color.g, _spList[_toIndex].color.b, 0);
                    _lastIndex = _toIndex;
                    _trList[_toIndex].localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    _spList[_toIndex].color = new Color(_spList[_toIndex].color.r, _spList[_toIndex].color.g, _spList[_toIndex].color.b, 1);
                }
                _passTime = 0;
                if (OnComplete != null)
                {
                    OnComplete();
                }
                return;
            }
            // Subtracting keeps the overshoot, so a long frame does not delay the next step by a
            // whole step.
            _passTime -= _dur;//重置time
            UtilTools.PlaySoundEffect("Sounds/audio/RandomRoleEffect", 1.0f, false);
            StartTweenAlpha(_nowSelect);
            _nowSelect++;
            _moveCount--;
            _count++;
            // Steps shrink by 1.05 while at least two rounds remain, with a floor of 0.05 s, then
            // grow by 1.2 each. Starting from 0.3, the first step becomes about 0.286.
            if (_moveCount >= perCount * 2)
            {
                _dur /= 1.05f;
                if (_dur <= 0.05f)
                {
                    _dur = 0.05f;
                }
            }
            else
            {
                _dur *= 1.2f;
            }
        }
    }

    /// <summary>
    /// 计算index
    /// </summary>
    /// <returns></returns>
    int GetPlayIndex(int index)
    {
        // Wraps into 0..perCount-1. With perCount 6, 7 gives 1 and -1 gives 5.
        if (index < 0)
        {
            return (index + perCount) % perCount;
        }
        return index % perCount;
    }

    void StartTweenAlpha(int playIndex)
    {
        playIndex = GetPlayIndex(playIndex);

        if (_lastIndex == -1)
        {
            _lastIndex = playIndex;
        }
        else
        {
            _trList[_lastIndex].localScale = new Vector3(1.0f, 1.0f, 1.0f);
            // Colours take the RGB of the image at _toIndex. Only alpha and scale mark the lit
            // slot.
            _spList[_lastIndex].color = new Color(_spList[_toIndex].color.r, _spList[_toIndex].color.g, _spList[_toIndex].color.b, 0);
            _lastIndex = playIndex;

        }

        if (playIndex < _spList.Count)
        {
            float dur = 0.6f;
            if (playIndex >= 11)
            {
                dur *= 1.1f;
            }

            _spList[playIndex].color = new Color(_spList[_toIndex].color.r, _spList[_toIndex].color.g, _spList[_toIndex].color.b, 1);
            _trList[playIndex].localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
    }

    public void AddTweenAlpha(Image sp, GameObject go)
    {
        // Each new image starts hidden. _spList and _trList grow together, so one index names both
        // the image and its transform.
        sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, 0);
        _spList.Add(sp);
        _trList.Add(go.transform);
    }

    public void SetParam(float dur, int total)
    {
        _initDur = dur;
        _totalCount = total;
    }

    public void StartCircle(int stSel, int toSel, int flashCount)
    {
        _startIndex = stSel;
        _nowSelect = stSel;
        _toIndex = toSel;
        _dur = _initDur;

        _isStop = false;
        _start = true;
        _count = 0;
        // Example: 2 rounds, perCount 6, going from 1 to 4 gives 12 + 3 = 15 steps. They light
        // slots 1 through 15, wrapping to end on 3, and the final move goes to 4.
        _moveCount = _totalCount * perCount + toSel - stSel;
    }
}
