// Stand-in for the company SDK's cross-promotion ("more games") widget; shows a placeholder prefab, no server.
using UnityEngine;

public class MoreGameManager
{
    public static readonly MoreGameManager Instance = new MoreGameManager();

    public void ShowWithSite(string site, string prefabPath, Transform parent)
    {
        YHUtils.Instantiate(prefabPath, parent);
        Debug.Log("[MoreGames] " + site + " -> " + prefabPath);
    }
}
