using UnityEngine;
using UnityEngine.UI;

// The level mark: the level number, or the challenge mark and challenge level in challenge mode.
public class LevelMarkLayer : MonoBehaviour
{
    public static LevelMarkLayer Create(Transform parent, GameScene.SceneMode mode)
    {
        LevelMarkLayer layer = YHUtils.Instantiate("UI/Prefabs/LevelMarkLayer", parent).AddComponent<LevelMarkLayer>();
        bool challenge = mode == GameScene.SceneMode.challenge;
        YHUtils.FindGameObjectByNameInAllChildren(layer.gameObject, "ChallengeMark").SetActive(challenge);
        YHUtils.FindGameObjectByNameInAllChildren(layer.gameObject, "LevelMarkLabel").GetComponent<Text>().text = challenge
            ? string.Format("C{0}", ChallengeManager.instance.levelIndex + 1)
            : GameManager.getInstance().CurrentLevel.ToString();
        return layer;
    }
}
