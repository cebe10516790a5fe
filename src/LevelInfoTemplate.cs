using System.Collections.Generic;
using System;

/// <summary>
/// Levels: map file, look, AI cars, type ("3" = bonus) and urgent task. Parsed lazily like WeaponTemplate.
/// </summary>
public class LevelInfoTemplate
{
    public string key;
    public string JsonName;
    public string SkyBox;
    public string FogColor;
    public string AIs;
    public string AIsDirection;
    public string SpecificType;
    public string LevelType;
    public string UrgentTask;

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
            LevelInfoTemplate template = new LevelInfoTemplate();
            template.key = values[0];
            template.JsonName = values[1];
            template.SkyBox = values[2];
            template.FogColor = values[3];
            template.AIs = values[4];
            template.AIsDirection = values[5];
            template.SpecificType = values[6];
            template.LevelType = values[7];
            // An empty column means none.
            template.UrgentTask = values[8] == string.Empty ? null : values[8];

            // Add throws on a duplicate key, so every row key must be unique.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Every record whose key plus ":" starts with the keys joined and ended by ":".
    /// </summary>
    public static List<LevelInfoTemplate> Lis(params object[] keys)
    {
        Serialize();
        string tag = string.Empty;
        foreach (var v in keys)
            tag += v.ToString() + ":";

        List<LevelInfoTemplate> list = new List<LevelInfoTemplate>();
        foreach (var v in msData)
        {
            if ((v.Key + ":").StartsWith(tag))
            {
                list.Add(v.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// Joins the keys with ":" for an exact match; null when absent.
    /// </summary>
    public static LevelInfoTemplate Tem(params object[] keys)
    {
        Serialize();
        string key = keys[0].ToString();
        for (var i = 1; i < keys.Length; i++)
            key += ":" + keys[i].ToString();
        LevelInfoTemplate template;
        if (msData.TryGetValue(key, out template))
        {
            return template;
        }
        return null;
    }

    protected static Dictionary<string, LevelInfoTemplate> msData = new Dictionary<string, LevelInfoTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
