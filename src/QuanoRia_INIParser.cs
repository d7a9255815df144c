/*
 * Holds an INI file in memory as sections of key/value pairs: Open reads and parses it,
 * GetOneSection and WriteValue work on the dictionaries, and Close writes the whole file back only
 * if something was written, then forgets the path.
 */
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 读写小的 INI 文件："[section]" 行与 "key=value" 行。Close 时保存 WriteValue 的修改
/// </summary>
public class QuanoRia_INIParser
{
    private string _path;
    private bool _bChanged = false;
    private readonly Dictionary<string, Dictionary<string, string>> _sections = new Dictionary<string, Dictionary<string, string>>();

    /// <summary>
    /// Reads the file; a missing file opens empty and is created by Close once written to.
    /// </summary>
    public void Open(string path)
    {
        _path = path;
        // Open discards everything from a previous file, including unsaved writes.
        _bChanged = false;
        _sections.Clear();
        if (!File.Exists(path))
        {
            return;
        }
        Dictionary<string, string> section = null;
        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                // A repeated header adds to the same section.
                section = GetOrAddSection(line.Substring(1, line.Length - 2));
                continue;
            }
            int eq = line.IndexOf('=');
            // Lines before the first section header, and lines with no '=' or starting with it,
            // are dropped; keys and values are trimmed, and a repeated key keeps its last value.
            if (section != null && eq > 0)
            {
                section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
    }

    /// <summary>
    /// The section's keys and values, or null when the file has no such section.
    /// </summary>
    public Dictionary<string, string> GetOneSection(string section)
    {
        Dictionary<string, string> values;
        return _sections.TryGetValue(section, out values) ? values : null;
    }

    public void WriteValue(string section, string key, string value)
    {
        GetOrAddSection(section)[key] = value;
        _bChanged = true;
    }

    public void Close()
    {
        if (_bChanged && _path != null)
        {
            // The file is rebuilt only from the stored sections, so lines that Open dropped are
            // not kept.
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> s in _sections)
            {
                lines.Add("[" + s.Key + "]");
                foreach (KeyValuePair<string, string> p in s.Value)
                {
                    lines.Add(p.Key + "=" + p.Value);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllLines(_path, lines);
        }
        // After Close, a further Close writes nothing until Open is called again.
        _path = null;
        _bChanged = false;
    }

    private Dictionary<string, string> GetOrAddSection(string section)
    {
        Dictionary<string, string> values;
        if (!_sections.TryGetValue(section, out values))
        {
            values = new Dictionary<string, string>();
            _sections.Add(section, values);
        }
        return values;
    }
}
