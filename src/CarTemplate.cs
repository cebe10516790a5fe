/*
 * Holds the car body table. SetSerializeCsv stores the raw text and marks it unparsed. Serialize
 * builds the key-to-row dictionary on the first Tem after that, and Tem reads from it.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Car bodies: prefab, effects, HP and Power per tier. Parsed lazily like WeaponTemplate.
/// </summary>
public class CarTemplate
{
    public string key;
    public string PrefabsName;
    public string accelerateEffect;
    public string driveEffect;
    public float HP_1;
    public float HP_2;
    public float HP_3;
    public float Power_1;
    public float Power_2;
    public float Power_3;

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
        // The flag is set before parsing, so a throw partway through leaves later lookups with the
        // rows added so far instead of retrying.
        sInitialized = true;
        ConfigManager.Initialize();

        msData.Clear();

        // Rows end with "%-%\n" and fields are split on "%^%".
        string[] lines = sCSV.Split(new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lines.Length; ++i)
        {
            string[] values = lines[i].Split(new[] { "%^%" }, StringSplitOptions.None);
            CarTemplate template = new CarTemplate();
            // Each row needs at least ten fields. A field that is not a number leaves its value at
            // 0.
            template.key = values[0];
            template.PrefabsName = values[1];
            template.accelerateEffect = values[2];
            template.driveEffect = values[3];
            float.TryParse(values[4], out template.HP_1);
            float.TryParse(values[5], out template.HP_2);
            float.TryParse(values[6], out template.HP_3);
            float.TryParse(values[7], out template.Power_1);
            float.TryParse(values[8], out template.Power_2);
            float.TryParse(values[9], out template.Power_3);

            // A key repeated in the table makes Add throw.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Joins the keys with ":" for an exact match; null when absent.
    /// </summary>
    public static CarTemplate Tem(params object[] keys)
    {
        Serialize();
        // Tem(1, 2) looks up "1:2". Keys are joined through ToString, so 1 and "1" find the same
        // row, and an empty call throws.
        string key = keys[0].ToString();
        for (var i = 1; i < keys.Length; i++)
            key += ":" + keys[i].ToString();
        CarTemplate template;
        if (msData.TryGetValue(key, out template))
        {
            return template;
        }
        return null;
    }

    /// <summary>
    /// Shared by all lookups. An empty sCSV gives an empty table, and every Tem then returns null.
    /// </summary>
    protected static Dictionary<string, CarTemplate> msData = new Dictionary<string, CarTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
