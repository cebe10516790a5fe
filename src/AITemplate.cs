/*
 * Parses the AI car table from the text given to SetSerializeCsv into a key-indexed dictionary the
 * first time Tem asks, then serves exact-key lookups from it. A later SetSerializeCsv clears the
 * flag, so the next Tem parses again.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// AI car config table (Config/AITemplate.txt): key, PrefabsName, VehicleType, HPBase_1..3,
/// HPGrowth and Power ("a_b_c", read with GameManager.GetAITemplateABTString), Speed (units/s),
/// Reach (how far ahead it steers at the player), Diamond (diamonds for the kill).
/// </summary>
public class AITemplate
{
    public string key;
	public string PrefabsName;
	public string VehicleType;
	public float HPBase_1;
	public float HPBase_2;
	public float HPBase_3;
	public string HPGrowth;
	public string Power;
	public float Speed;
	public float Reach;
	public int Diamond;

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
		// The flag is set before parsing, so a throw partway through still leaves it set, and
		// later calls get whatever rows were added.
		sInitialized = true;
		ConfigManager.Initialize ();

	    msData.Clear();

		string[]  lines = sCSV.Split( new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries );
		for( int i = 0; i < lines.Length; ++i )
		{
			string[] values = lines[i].Split( new[] { "%^%" }, StringSplitOptions.None );
			AITemplate template = new AITemplate();
			// A row needs at least eleven fields or the indexing throws; a number that fails to
			// parse stays 0.
			template.key = values[0];
			template.PrefabsName = values[1];
			template.VehicleType = values[2];
			float.TryParse(values[3], out template.HPBase_1);
			float.TryParse(values[4], out template.HPBase_2);
			float.TryParse(values[5], out template.HPBase_3);
			template.HPGrowth = values[6];
			template.Power = values[7];
			float.TryParse(values[8], out template.Speed);
			float.TryParse(values[9], out template.Reach);
			int.TryParse(values[10], out template.Diamond);

            // Add throws on a repeated key, so each key must appear once in the table.
            msData.Add(template.key, template);
        }
    }

	public static AITemplate Tem(params object[] keys)
	{
		Serialize();
		// Tem("ai", 2) looks up "ai:2"; an empty keys array throws here.
		string key = keys[0].ToString();
		if (keys.Length > 1)
		{
			for(var i = 1;i<keys.Length;i++)
			key += ":" + keys[i].ToString();
		}
		AITemplate template;
		if( msData.TryGetValue( key.ToString(), out template ))
		{
			return template;
		}
		return null;
	}

	protected static Dictionary<string, AITemplate> msData = new Dictionary<string, AITemplate>();

	protected static string sCSV = string.Empty;

	protected static bool sInitialized = false;
}
