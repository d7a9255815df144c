using UnityEngine;

/// <summary>
/// 通用工具
/// </summary>
public class UtilTools
{
}
