using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene changes go through the loading scene: its root component loads the target scene.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    /// <summary>
    /// True from GotoScene until the target scene has loaded.
    /// </summary>
    public static bool Loading = false;

    private static string sTargetScene = string.Empty;

    public static void GotoScene(string sceneName, string loadingSceneName)
    {
        Loading = true;
        sTargetScene = sceneName;
        SceneManager.LoadScene(loadingSceneName);
    }

    void Start()
    {
        SceneManager.LoadScene(sTargetScene);
    }

    void OnDestroy()
    {
        // The loading scene ends when the target scene replaces it.
        Loading = false;
    }
}
