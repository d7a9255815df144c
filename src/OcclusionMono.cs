/*
 * Shows the child "Panel" when the screen's short-to-long side ratio falls outside the range set
 * in AdjustorTools, and resizes it for some device models. Start runs Init, then runs it again
 * seven seconds later through Invoke.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class OcclusionMono : MonoBehaviour
{
    GameObject target;

    UIAdjustor adjustor;

    void Awake()
    {
        target = transform.Find("Panel").gameObject;
    }

    private void Init()
    {
        Debug.Log("Screen.width=" + Screen.width);
        Debug.Log("Screen.height=" + Screen.height);
        float aspect;
        // Dividing the shorter side by the longer keeps aspect at or below 1 in either
        // orientation; for example, 1080x2400 gives 0.45.
        if (Screen.width > Screen.height)
        {
            aspect = (float)Screen.height / Screen.width;
        }
        else
        {
            aspect = (float)Screen.width / Screen.height;
        }
        if (aspect - AdjustorTools.initialAspect > 0.001f)
        {
            target.SetActive(true);
        }
        else if (aspect - AdjustorTools.maxAspect < -0.001f)
        {
            target.SetActive(true);
        }
        // For these two models, the return skips the stored-flag check below.
        if (SystemInfo.deviceModel.Equals("HUAWEI LIO-AL00") || SystemInfo.deviceModel.Equals("HUAWEI LIO-AN00"))
        {
            target.GetComponent<RectTransform>().sizeDelta = new Vector2(AdjustorTools.specialWidth, AdjustorTools.specialHeight);
            return;
        }
        if (PlayerPrefs.GetInt("deviceModel " + SystemInfo.deviceModel, 0) == 1)
        {
            target.GetComponent<RectTransform>().sizeDelta = new Vector2(AdjustorTools.specialWidth, AdjustorTools.specialHeight);
        }
    }

    private void ReInit()
    {
        Init();
    }

    private void Start()
    {
        Init();
        // Invoke finds the method by this string, so it must match ReInit's name.
        Invoke("ReInit", 7f);
    }
}
