/*
 * Holds weapon rows parsed from delimited text into a static dictionary keyed by the first column.
 * SetSerializeCsv stores the text and marks it stale. Lis, Dic and Tem each call Serialize first,
 * so parsing happens lazily, once per stored text. Tem joins its keys with ":" for an exact
 * lookup, while Lis returns every row whose key starts with the joined keys.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class WeaponTemplate
{
    public string key;
	public string StoreIcon;
	public string GiftIcon;
	public string Intro;
	public string PrefabsName;
	public CharacterTemplate Characters;
	public string AttackArea;
	public int OpenLevel;
	public int Type;
	public int UnlockType;
	public int UnlockCost;
	public string UpgradeCost_1;
	public string UpgradeCost_2;
	public string UpgradeCost_3;
	public float TargetRadius;
	public float ResumeTime;
	public string AdditionTime;
	public string Duration;
	public string CD;
	public string AP_1;
	public string AP_2;
	public string AP_3;
	public string Power_1;
	public string Power_2;
	public string Power_3;
	public string HP_1;
	public string HP_2;
	public string HP_3;
	public string FireEffect;
	public string MissileEffect;
	public string HitEffect;
	public string FireRotate;

	/// <summary>
	/// Filled from column 5 during parsing, and its first entry also becomes Characters.
	/// </summary>
	public List<CharacterTemplate> CharactersList = new List<CharacterTemplate> ();

	public WeaponTemplate ()
	{
	}

    public static void SetSerializeCsv(string csv)
	{
		sCSV = csv;
		// Clearing the flag makes the next Lis, Dic or Tem call rebuild msData from this text.
		sInitialized = false;
	}
	
	protected static void Serialize() 
	{
		if (sInitialized) 
		{
			return;
		}
		// The flag is set before parsing, so later calls return at once even if this pass stops
		// partway.
		sInitialized = true;
		ConfigManager.Initialize ();

	    // Clearing first keeps old rows out of a rebuild, though Add still throws if one text
	    // repeats a key.
	    msData.Clear();


		// Rows are split on "%-%\n" with empty rows dropped, and fields on "%^%". Each row needs
		// at least 32 fields, or the indexing below throws.
		string[]  lines = sCSV.Split( new[] { "%-%\n" }, StringSplitOptions.RemoveEmptyEntries );
		for( int i = 0; i < lines.Length; ++i ) 
		{
			string[] values = lines[i].Split( new[] { "%^%" }, StringSplitOptions.None );
			WeaponTemplate template = new WeaponTemplate();
			template.key = values[0]; 
			template.StoreIcon = values[1]; 
			template.GiftIcon = values[2]; 
			template.Intro = values[3]; 
			template.PrefabsName = values[4]; 
			string[] characterKeys = values[5].Split (new char[]{ ',' });
			for (int j = 0; j < characterKeys.Length; j++)
			{
				// Empty pieces, such as those from an empty column or "a,,b", are skipped rather
				// than looked up.
				if (characterKeys [j] != string.Empty)
				{
					template.CharactersList.Add (CharacterTemplate.Tem ( characterKeys [j]));
				}
			}
			if (template.CharactersList.Count > 0)
			{
				template.Characters = template.CharactersList [0];
			}

			template.AttackArea = values[6]; 
			// On a failed parse, TryParse leaves the field at 0.
			int.TryParse(values[7], out template.OpenLevel); 
			int.TryParse(values[8], out template.Type); 
			int.TryParse(values[9], out template.UnlockType); 
			int.TryParse(values[10], out template.UnlockCost); 
			template.UpgradeCost_1 = values[11]; 
			template.UpgradeCost_2 = values[12]; 
			template.UpgradeCost_3 = values[13]; 
			float.TryParse(values[14], out template.TargetRadius); 
			float.TryParse(values[15], out template.ResumeTime); 
			template.AdditionTime = values[16]; 
			template.Duration = values[17]; 
			template.CD = values[18]; 
			template.AP_1 = values[19]; 
			template.AP_2 = values[20]; 
			template.AP_3 = values[21]; 
			template.Power_1 = values[22]; 
			template.Power_2 = values[23]; 
			template.Power_3 = values[24]; 
			template.HP_1 = values[25]; 
			template.HP_2 = values[26]; 
			template.HP_3 = values[27]; 
			template.FireEffect = values[28]; 
			template.MissileEffect = values[29]; 
			template.HitEffect = values[30]; 
			template.FireRotate = values[31];

            msData.Add(template.key, template);
        }
    }

	public static List<WeaponTemplate> Lis(params object[] keys)
	{
		Serialize ();
		string tag = string.Empty;
		// Each key is followed by ":", so ("gun", 1) gives "gun:1:". Key "gun:1" matches as
		// "gun:1:", but "gun:10" does not, because "gun:10:" lacks that prefix. With no keys, the
		// tag is empty and every row matches.
		foreach(var v in keys)
		tag += v.ToString() + ":";

		List<WeaponTemplate> list = new List<WeaponTemplate> ();
		foreach(var v in msData)
		{
			if ((v.Key.ToString() + ":").StartsWith (tag))
			{
				list.Add (v.Value);
			}
		}
		return list;
	}

	public static Dictionary<string, WeaponTemplate> Dic()
	{
		Serialize ();
		// The live static dictionary is returned, so changes to it affect every later lookup.
		return msData;
	}
	
	public static WeaponTemplate Tem(params object[] keys)
	{
		Serialize();
		// Keys are joined with ":", e.g. ("gun", 1) gives "gun:1". At least one key is required,
		// and a missing row gives null.
		string key = keys[0].ToString();
		if (keys.Length > 1)
		{
			for(var i = 1;i<keys.Length;i++)
			key += ":" + keys[i].ToString();
		}
		WeaponTemplate template;
		if( msData.TryGetValue( key.ToString(), out template )) 
		{
			return template;
		}
		return null;
	}
	
	protected static Dictionary<string, WeaponTemplate> msData = new Dictionary<string, WeaponTemplate>();
	
	protected static string sCSV = string.Empty;

	protected static bool sInitialized = false;
}
