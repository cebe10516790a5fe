using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Short toast messages.
/// </summary>
public static class Tips
{
    /// <summary>
    /// Logs the text and shows it for 2 s on the game scene's UI, when there is one.
    /// </summary>
    public static void Show(string text)
    {
        Debug.Log("[Tips] " + text);
        GameScene scene = GameManager.getInstance().GetGameScene();
        if (scene)
        {
            GameObject tip = YHUtils.Instantiate("UI/Prefabs/Tips", scene.ccUIRootTransform);
            tip.GetComponent<Text>().text = text;
            Object.Destroy(tip, 2f);
        }
    }
}
