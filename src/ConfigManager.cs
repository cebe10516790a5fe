using System;
using UnityEngine;

/// <summary>
/// Hands every config table its text from Resources/Config once; the templates parse it lazily.
/// </summary>
public static class ConfigManager
{
    /// <summary>
    /// Each handler maps the language name; the result picks Config/StringTemplate_<language>.
    /// </summary>
    public static event Func<string, string> onLanguageConvert;

    private static bool sInitialized = false;

    public static void Initialize()
    {
        // The flag goes first: template lookups call back in here.
        if (sInitialized)
        {
            return;
        }
        sInitialized = true;

        WeaponTemplate.SetSerializeCsv(Load("WeaponTemplate"));
        AITemplate.SetSerializeCsv(Load("AITemplate"));
        CharacterTemplate.SetSerializeCsv(Load("CharacterTemplate"));
        CarTemplate.SetSerializeCsv(Load("CarTemplate"));
        HostTemplate.SetSerializeCsv(Load("HostTemplate"));
        CarStuffTemplate.SetSerializeCsv(Load("CarStuffTemplate"));
        StoreTemplate.SetSerializeCsv(Load("StoreTemplate"));
        LevelInfoTemplate.SetSerializeCsv(Load("LevelInfoTemplate"));
        ThemeTemplate.SetSerializeCsv(Load("ThemeTemplate"));
        GlobalTemplate.SetSerializeCsv(Load("GlobalTemplate"));
        CombKillTemplate.SetSerializeCsv(Load("CombKillTemplate"));
        SigninTemplate.SetSerializeCsv(Load("SigninTemplate"));
        MessageTemplate.SetSerializeCsv(Load("MessageTemplate"));

        string language = "english";
        if (onLanguageConvert != null)
        {
            foreach (Func<string, string> convert in onLanguageConvert.GetInvocationList())
            {
                language = convert(language);
            }
        }
        // A language without its own file falls back to english.
        StringTemplate.SetSerializeCsv(Load("StringTemplate_" + language) ?? Load("StringTemplate_english"));
    }

    /// <summary>
    /// The text of Config/<name>, every row ended by "%-%\n", or null when there is no file.
    /// </summary>
    private static string Load(string name)
    {
        TextAsset asset = Resources.Load<TextAsset>("Config/" + name);
        return asset == null ? null : asset.text;
    }
}
