using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The game's text table: "key=value" lines, read once from a file (a setting).
/// </summary>
public static class GameText
{
    /// <summary>Path of the text table; by default GameText.txt beside the game's assembly.</summary>
    public static string path = Path.Combine(AppContext.BaseDirectory, "GameText.txt");

    private static Dictionary<string, string> _table;

    /// <summary>The text of a key; a missing key is logged and given back as it is.</summary>
    public static string GetStr(string key)
    {
        if (_table == null) Load();
        string text;
        if (_table.TryGetValue(key, out text)) return text;
        Utils.LogSys.LogWarning("GameText: no text for key " + key);
        return key;
    }

    /// <summary>The text of a key with its {0}, {1}... filled in from args.</summary>
    public static string Format(string key, params object[] args)
    {
        return string.Format(GetStr(key), args);
    }

    private static void Load()
    {
        _table = new Dictionary<string, string>();
        if (!File.Exists(path))
        {
            Utils.LogSys.LogError("GameText: text table not found: " + path);
            return;
        }
        foreach (string line in File.ReadAllLines(path))
        {
            int eq = line.IndexOf('=');
            if (eq > 0 && !line.StartsWith("#")) _table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
        }
    }
}
