using System.Collections.Generic;
using System;

/// <summary>
/// Weapon fitted to a car zone; key is "<car>_W<F|B|L|R|T><index D4>". Parsed lazily like WeaponTemplate.
/// </summary>
public class CarStuffTemplate
{
    public string key;
    public WeaponTemplate Weapon;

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
            CarStuffTemplate template = new CarStuffTemplate();
            template.key = values[0];
            template.Weapon = WeaponTemplate.Tem(values[1]);

            // Add throws on a duplicate key, so every row key must be unique.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Joins the keys with ":" for an exact match; null when absent.
    /// </summary>
    public static CarStuffTemplate Tem(params object[] keys)
    {
        Serialize();
        string key = keys[0].ToString();
        for (var i = 1; i < keys.Length; i++)
            key += ":" + keys[i].ToString();
        CarStuffTemplate template;
        if (msData.TryGetValue(key, out template))
        {
            return template;
        }
        return null;
    }

    protected static Dictionary<string, CarStuffTemplate> msData = new Dictionary<string, CarStuffTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
