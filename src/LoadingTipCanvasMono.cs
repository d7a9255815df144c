/*
 * Shows a loading indicator while background load tasks have been pending for over half a second,
 * and stops showing it for good once preloading finishes. Update polls the pending count each
 * frame and calls Play or Stop, which bPlaying makes idempotent; the preload completion event
 * hides it at once.
 */
using assetloader;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LoadingTipCanvasMono : MonoBehaviour {
    Transform _Container;
    Transform _back;
    Image _backImage;
    Transform _circle1;
    Transform _circle2;
    Transform _circle3;
    Transform _center1;
    Transform _center2;

    bool bPlaying = false;
    bool bPreloadOK = false;
    private Color tmpColor = new Color(0, 0, 0);
    int nCount = 0;

    float fWaitTime = 0;

    private void Awake() {
        _Container = transform.Find("LoadingTip");

        _back = _Container.Find("Back");
        _backImage = _back.GetComponent<Image>();

        _circle1 = _Container.Find("Circle1");
        _circle2 = _Container.Find("Circle2");
        _circle3 = _Container.Find("Circle3");

        _center1 = _Container.Find("Center1");
        _center2 = _Container.Find("Center2");
    }

    void Start() {
        // Reading the current state lets an already finished preload suppress the indicator from
        // the first frame.
        bPreloadOK = PreloadCacheResourcesAsset.getInstance().IsPreloaded();
        PreloadCacheResourcesAsset.getInstance().EventFinished += OnEventPreloadComplete;
    }

    void OnDestroy() {
        PreloadCacheResourcesAsset.getInstance().EventFinished -= OnEventPreloadComplete;
    }

    private void OnEventPreloadComplete() {
        bPreloadOK = true;
        Stop();
    }

    void Update() {
        if (bPreloadOK) return;
        nCount = TaskManager.getInstance().GetNeedLoadCount();
        if (nCount > 0)
            fWaitTime += Time.deltaTime;
        else
            fWaitTime = 0;
        // With 0.2 second frames and tasks pending throughout, fWaitTime goes 0.2, 0.4, 0.6, so
        // Play runs on the third frame; a frame with no tasks hides it and restarts the wait.
        if (nCount > 0 && fWaitTime > 0.5f) {
            Play();
        } else {
            Stop();
        }
    }

    public void Play() {
        if (bPlaying)
            return;
        bPlaying = true;
        _Container.gameObject.SetActive(true);

        // tmpColor is black, so the backdrop fades from transparent to 30 percent opacity over one
        // second.
        tmpColor.a = 0f;
        _backImage.DOKill();
        _backImage.color = tmpColor;
        _backImage.DOFade(0.3f, 1f);

        _circle3.gameObject.SetActive(false);
        _center1.gameObject.SetActive(false);
        _center2.gameObject.SetActive(false);

        _circle1.localScale = Vector3.one * 0.1f;
        _circle1.DOKill();
        // Three incremental 120 degree steps of 0.15 seconds make one full turn in 0.45 seconds,
        // opposite to circle2.
        _circle1.DORotate(new Vector3(0, 0, 120), 0.15f, RotateMode.LocalAxisAdd).SetLoops(3, LoopType.Incremental);
        _circle1.DOScale(Vector3.one, 0.3f);

        _circle2.localScale = Vector3.one * 0.1f;
        _circle2.DOKill();
        _circle2.DORotate(new Vector3(0, 0, -120), 0.15f, RotateMode.LocalAxisAdd).SetLoops(3, LoopType.Incremental);
        // The third circle and both centers stay hidden until circle2 reaches full size.
        _circle2.DOScale(Vector3.one, 0.3f).OnComplete(() => {
            _circle3.gameObject.SetActive(true);
            _center1.gameObject.SetActive(true);
            _center2.gameObject.SetActive(true);
        });
    }

    public void Stop() {
        if (bPlaying == false)
            return;

        _Container.gameObject.SetActive(false);
        bPlaying = false;
    }
}
