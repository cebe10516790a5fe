/*
 * Holds store rows (type, slot, index, open level, unlock cost, icon) in a static table keyed by
 * the first field. SetSerializeCsv only stores the text and clears the parsed flag. The next Lis
 * call runs Serialize, which rebuilds the whole table from that text, and then filters the table
 * by key prefix.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Store items: weapons (Slot 0 FR, 1 LR, 2 T) and cars (Slot -1). Parsed lazily like WeaponTemplate.
/// </summary>
public class StoreTemplate
{
    public string key;
    public string Type;
    public int Slot;
    public int Index;
    public int OpenLevel;
    public int UnlockCost;
    public string Icon;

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
        // The flag is set before parsing, so if a row throws, the table stays partly filled and is
        // not parsed again until SetSerializeCsv is called.
        sInitialized = true;
        ConfigManager.Initialize();

        msData.Clear();

        // Rows end with "%-%\n" and fields are split on "%^%".
        string[] lines = sCSV.Split(new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lines.Length; ++i)
        {
            // Each row needs at least seven fields, and a number that fails to parse leaves its
            // field at 0.
            string[] values = lines[i].Split(new[] { "%^%" }, StringSplitOptions.None);
            StoreTemplate template = new StoreTemplate();
            template.key = values[0];
            template.Type = values[1];
            int.TryParse(values[2], out template.Slot);
            int.TryParse(values[3], out template.Index);
            int.TryParse(values[4], out template.OpenLevel);
            int.TryParse(values[5], out template.UnlockCost);
            template.Icon = values[6];

            // Add throws on a key that appears twice.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Every record whose key plus ":" starts with the keys joined and ended by ":".
    /// </summary>
    public static List<StoreTemplate> Lis(params object[] keys)
    {
        Serialize();
        string tag = string.Empty;
        foreach (var v in keys)
            tag += v.ToString() + ":";

        List<StoreTemplate> list = new List<StoreTemplate>();
        foreach (var v in msData)
        {
            // With no keys the tag is empty and every record matches. Lis("w") gives the tag "w:",
            // which matches keys "w" and "w:2" but not "w2".
            if ((v.Key + ":").StartsWith(tag))
            {
                list.Add(v.Value);
            }
        }
        return list;
    }

    protected static Dictionary<string, StoreTemplate> msData = new Dictionary<string, StoreTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
