using UnityEngine;

/// <summary>
/// 通用工具
/// </summary>
public class UtilTools
{
    /// <summary>
    /// Turns the written line breaks ("\\n") of a text from a table into real ones.
    /// </summary>
    public static string Wrap(string text)
    {
        return text.Replace("\\n", "\n");
    }
}
