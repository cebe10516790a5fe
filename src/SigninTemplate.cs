using System.Collections.Generic;
using System;

/// <summary>
/// Daily sign-in rewards, in day order. Parsed lazily like WeaponTemplate.
/// </summary>
public class SigninTemplate
{
    public string key;
    public string RewardType;
    public int RewardCount;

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
            SigninTemplate template = new SigninTemplate();
            template.key = values[0];
            template.RewardType = values[1];
            int.TryParse(values[2], out template.RewardCount);

            // Add throws on a duplicate key, so every row key must be unique.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Every record whose key plus ":" starts with the keys joined and ended by ":".
    /// </summary>
    public static List<SigninTemplate> Lis(params object[] keys)
    {
        Serialize();
        string tag = string.Empty;
        foreach (var v in keys)
            tag += v.ToString() + ":";

        List<SigninTemplate> list = new List<SigninTemplate>();
        foreach (var v in msData)
        {
            if ((v.Key + ":").StartsWith(tag))
            {
                list.Add(v.Value);
            }
        }
        return list;
    }

    protected static Dictionary<string, SigninTemplate> msData = new Dictionary<string, SigninTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
