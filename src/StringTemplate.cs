using System.Collections.Generic;
using System;

/// <summary>
/// Localised text table, one file per language (Config/StringTemplate_<language>). Parsed lazily like WeaponTemplate.
/// </summary>
public class StringTemplate
{
    public string key;
    public string text;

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
            StringTemplate template = new StringTemplate();
            template.key = values[0];
            template.text = values[1];

            // Add throws on a duplicate key, so every row key must be unique.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Joins the keys with ":" for an exact match; null when absent.
    /// </summary>
    public static StringTemplate Tem(params object[] keys)
    {
        Serialize();
        string key = keys[0].ToString();
        for (var i = 1; i < keys.Length; i++)
            key += ":" + keys[i].ToString();
        StringTemplate template;
        if (msData.TryGetValue(key, out template))
        {
            return template;
        }
        return null;
    }

    protected static Dictionary<string, StringTemplate> msData = new Dictionary<string, StringTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
