using UnityEngine;

/// <summary>
/// UI 适配组件（OcclusionMono 留有它的字段）
/// </summary>
public class UIAdjustor : MonoBehaviour
{
}
