/*
 * Player-car rows, parsed from delimited text handed in through SetSerializeCsv. The first Tem
 * call parses every row into a static dictionary keyed by the first column. Later calls reuse it
 * until SetSerializeCsv stores new text and clears the flag.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Player cars: the car row, HP scale and driving tuning. Parsed lazily like WeaponTemplate.
/// </summary>
public class HostTemplate
{
    public string key;
    public CarTemplate car;
    public float HPScale;
    public float mcf_idle_drive_rpm;
    public float mcf_accelerate_max_rpm;
    public float mcf_max_rpm;
    public float mcf_max_motorTorque;
    public float mcf_accelerate_max_motorTorque;
    public float mcf_max_brakeTorque;
    public float mcf_accelerate_sprintForce;
    public float mcf_accelerate_duration;

    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        // Clearing the flag makes the next lookup parse the new text.
        sInitialized = false;
    }

    protected static void Serialize()
    {
        if (sInitialized)
        {
            return;
        }
        // The flag is set before parsing, so a nested Serialize call during
        // ConfigManager.Initialize or CarTemplate.Tem returns at once.
        sInitialized = true;
        ConfigManager.Initialize();

        msData.Clear();

        // Rows end with "%-%\n" and fields are split on "%^%".
        string[] lines = sCSV.Split(new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lines.Length; ++i)
        {
            // None keeps empty fields, so columns stay at their index. A row with fewer than
            // eleven fields throws when a missing index is read.
            string[] values = lines[i].Split(new[] { "%^%" }, StringSplitOptions.None);
            HostTemplate template = new HostTemplate();
            template.key = values[0];
            template.car = CarTemplate.Tem(values[1]);
            // TryParse uses the current culture and leaves the field at 0 on text it cannot read,
            // so an empty column gives 0.
            float.TryParse(values[2], out template.HPScale);
            float.TryParse(values[3], out template.mcf_idle_drive_rpm);
            float.TryParse(values[4], out template.mcf_accelerate_max_rpm);
            float.TryParse(values[5], out template.mcf_max_rpm);
            float.TryParse(values[6], out template.mcf_max_motorTorque);
            float.TryParse(values[7], out template.mcf_accelerate_max_motorTorque);
            float.TryParse(values[8], out template.mcf_max_brakeTorque);
            float.TryParse(values[9], out template.mcf_accelerate_sprintForce);
            float.TryParse(values[10], out template.mcf_accelerate_duration);

            // Dictionary.Add throws on a duplicate key, so each first column must be unique.
            msData.Add(template.key, template);
        }
    }

    /// <summary>
    /// Joins the keys with ":" for an exact match; null when absent.
    /// </summary>
    public static HostTemplate Tem(params object[] keys)
    {
        Serialize();
        // The keys are joined with colons: Tem("a", 2) looks up "a:2". An empty argument list
        // throws here.
        string key = keys[0].ToString();
        for (var i = 1; i < keys.Length; i++)
            key += ":" + keys[i].ToString();
        HostTemplate template;
        if (msData.TryGetValue(key, out template))
        {
            return template;
        }
        return null;
    }

    protected static Dictionary<string, HostTemplate> msData = new Dictionary<string, HostTemplate>();

    protected static string sCSV = string.Empty;

    protected static bool sInitialized = false;
}
