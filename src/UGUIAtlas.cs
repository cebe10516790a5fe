using UnityEngine;

/// <summary>
/// Sprites by atlas and name, from Resources/UI/Atlas/<atlas>/<name>.
/// </summary>
public static class UGUIAtlas
{
    public enum AtlasType
    {
        Game,
        Icons
    }

    public static Sprite GetSprite(AtlasType atlas, string spriteName)
    {
        return Resources.Load<Sprite>(string.Format("UI/Atlas/{0}/{1}", atlas, spriteName));
    }
}
