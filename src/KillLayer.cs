using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// The in-play kill counter: "killed/aiCount".
public class KillLayer : MonoBehaviour
{
    private int mAICount = 0;
    private Text mKillCountLabel = null;

    public static KillLayer Create(Transform parent, int aiCount)
    {
        KillLayer layer = YHUtils.Instantiate("UI/Prefabs/KillLayer", parent).AddComponent<KillLayer>();
        layer.mAICount = aiCount;
        layer.mKillCountLabel = YHUtils.FindGameObjectByNameInAllChildren(layer.gameObject, "KillCountLabel").GetComponent<Text>();
        layer.Refresh();
        return layer;
    }

    // An AI car was killed (the map has already counted it): the count is shown and the urgent task told.
    public void RefreshKillLayer(string vehicleType)
    {
        GameManager gm = GameManager.getInstance();
        Refresh();
        mKillCountLabel.transform.DOKill();
        mKillCountLabel.transform.localScale = Vector3.one;
        mKillCountLabel.transform.DOPunchScale(Vector3.one * 0.3f, 0.3f, 10, 1f);
        if (gm.GetGameScene())
        {
            gm.GetGameScene().ExecuteUrgentTask(UrgentTaskType.killAI);
        }
    }

    private void Refresh()
    {
        mKillCountLabel.text = string.Format("{0}/{1}", GameManager.getInstance().KillAICountTotal, mAICount);
    }
}
