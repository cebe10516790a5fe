using System.Collections.Generic;
using System;

/// <summary>
/// Themes: the ordered levels each theme holds. Parsed lazily like WeaponTemplate.
/// </summary>
public class ThemeTemplate
{
    public string key;
    public string Levels;
    public List<LevelInfoTemplate> LevelsList = new List<LevelInfoTemplate>();

    /// <summary>
    /// Stores new text and clears the flag so the next lookup reparses it.
    /// </summary>
    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        sInitialized = false;
    }

    protected static void Serialize()
    {
        if (sInitialized)
        {
            return;
        }
        sInitialized = true;
        ConfigManager.Initialize();

        msData.Clear();

        // Rows end with "%-%\n" and fields are split on "%^%".
        string[] lines = sCSV.Split(new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lines.Length; ++i)
        {
            string[] values = lines[i].Split(new[] { "%^%" }, StringSplitOptions.None);
            ThemeTemplate template = new ThemeTemplate();
            template.key = values[0];
            template.Levels = values[1];
            // Empty entries from stray commas are skipped.
            foreach (string s in values[1].Split(','))
            {
                if (s != string.Empty)
                {
                    template.LevelsList.Add(LevelInfoTemplate.Tem(s));
                }
            }

            // Add throws on a duplicate key, so every row key must be unique.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Every record whose key plus ":" starts with the keys joined and ended by ":".
    /// </summary>
    public static List<ThemeTemplate> Lis(params object[] keys)
    {
        Serialize();
        string tag = string.Empty;
        foreach (var v in keys)
            tag += v.ToString() + ":";

        List<ThemeTemplate> list = new List<ThemeTemplate>();
        foreach (var v in msData)
        {
            if ((v.Key + ":").StartsWith(tag))
            {
                list.Add(v.Value);
            }
        }
        return list;
    }

    protected static Dictionary<string, ThemeTemplate> msData = new Dictionary<string, ThemeTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
