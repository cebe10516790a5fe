/*
 * Keeps combo-kill rows (key, sound key, icon, number icon) in a static dictionary filled from the
 * text SetSerializeCsv stores. Lis calls Serialize first, which parses only while the flag is
 * clear. It then returns the rows whose keys begin with the given ":"-joined parts.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Combo kill banners, in combo order. Parsed lazily like WeaponTemplate.
/// </summary>
public class CombKillTemplate
{
    public string key;
    public string soundKey;
    public string icon;
    public string numbericon;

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

        // Clearing first lets a reparse after new text reuse the dictionary; a key repeated within
        // the text still makes Add throw.
        msData.Clear();

        // Rows end with "%-%\n" and fields are split on "%^%".
        string[] lines = sCSV.Split(new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lines.Length; ++i)
        {
            string[] values = lines[i].Split(new[] { "%^%" }, StringSplitOptions.None);
            CombKillTemplate template = new CombKillTemplate();
            template.key = values[0];
            template.soundKey = values[1];
            template.icon = values[2];
            template.numbericon = values[3];

            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Every record whose key plus ":" starts with the keys joined and ended by ":".
    /// </summary>
    public static List<CombKillTemplate> Lis(params object[] keys)
    {
        Serialize();
        string tag = string.Empty;
        foreach (var v in keys)
            tag += v.ToString() + ":";

        List<CombKillTemplate> list = new List<CombKillTemplate>();
        foreach (var v in msData)
        {
            // Both sides end in ":" so parts match whole: Lis(3) takes "3" and "3:x" but not "30",
            // and Lis() takes every row.
            if ((v.Key + ":").StartsWith(tag))
            {
                list.Add(v.Value);
            }
        }
        return list;
    }

    protected static Dictionary<string, CombKillTemplate> msData = new Dictionary<string, CombKillTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
