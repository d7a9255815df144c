/*
 * Keeps one shared instance per string value, either in its own dictionary, which Clear can empty,
 * or in the CLR intern pool, which it cannot.
 */
using System.Collections.Generic;

/// <summary>
/// 唯一字符串管理类
/// </summary>
public class UniqueString
{   static Dictionary<string, string> m_strings = new Dictionary<string, string>();
    /// <summary>
    /// 添加唯一字符串
    /// </summary>
    /// <param name="str">原始字符串</param>
    /// <param name="removable">是否可移除，为true时，由自己管理内存， 为false时，C#内部管理字符串内存（可被GC回收）</param>
    /// <returns>返回实际存储的字符串</returns>
    public static string Intern(string str, bool removable = true)
    {
        // A string already in the CLR pool is returned first, even when removable is true, so it
        // never enters the dictionary; this check also keeps Add from meeting a duplicate key.
        string t = IsInterned(str);
        if (t != null)
            return t;

        if (removable)
        {
            m_strings.Add(str, str);
            return str;
        }
        else
        {
            return string.Intern(str);
        }
    }

    /// <summary>
    /// 返回指定字符串的系统引用。
    /// </summary>
    /// <param name="str">指向系统中的某个系统引用。如果该字符串未被CLR暂留，则为 null。</param>
    public static string IsInterned(string str)
    {
        string t = string.IsInterned(str);
        if (t != null)
            return t;
        if (m_strings.TryGetValue(str, out t))
            return t;
        return null;
    }

    /// <summary>
    /// 清空字符池
    /// </summary>
    public static void Clear()
    {
        m_strings.Clear();
    }
}
