/*
 * Joins strings by reusing one static StringBuilder: each call empties it, appends every part in
 * order and returns a new string.
 */
using System.Text;

/// <summary>
/// 字符串拼接：复用同一个 StringBuilder
/// </summary>
public static class BetterString
{
    private static readonly StringBuilder builder = new StringBuilder();

    public static string Builder(params string[] parts)
    {
        builder.Length = 0;
        for (int i = 0; i < parts.Length; i++)
        {
            builder.Append(parts[i]);
        }
        return builder.ToString();
    }
}
