/*
 * Parses the task string into a task type and a target count, shows progress in a label built from
 * the string table, and pays a cash reward. Execute and TakeRewards both check IsCompleted, and
 * mRewarded stops the payout from running twice.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// The level's urgent task, e.g. "hitObstacle:3": counted by Execute, paid by TakeRewards at the finish.
public class UrgentTaskPanel : MonoBehaviour
{
    private UrgentTaskType mType;
    private int mCount = 1;
    private int mDone = 0;
    private bool mRewarded = false;
    private Text mLabel = null;

    public bool IsCompleted { get { return mDone >= mCount; } }

    public static UrgentTaskPanel Create(string urgentTask)
    {
        Transform parent = GameManager.getInstance().GetGameScene().ccUIRootTransform;
        UrgentTaskPanel panel = YHUtils.Instantiate("UI/Prefabs/UrgentTaskPanel", parent).AddComponent<UrgentTaskPanel>();
        string[] parts = urgentTask.Split(':');
        panel.mType = (UrgentTaskType)Enum.Parse(typeof(UrgentTaskType), parts[0].Trim());
        // "hitObstacle:3" gives a count of 3, a missing count gives 1, and 0 or a negative count
        // is raised to 1. An unknown type name makes Enum.Parse throw.
        panel.mCount = parts.Length > 1 ? Math.Max(1, int.Parse(parts[1].Trim())) : 1;
        panel.mLabel = YHUtils.FindGameObjectByNameInAllChildren(panel.gameObject, "UrgentTaskLabel").GetComponent<Text>();
        panel.Refresh();
        return panel;
    }

    public void Execute(UrgentTaskType type)
    {
        // Events of another type, or events after the count is reached, are ignored, so mDone
        // never passes mCount.
        if (type != mType || IsCompleted)
        {
            return;
        }
        mDone++;
        Refresh();
        if (IsCompleted)
        {
            SampleSound2D.PlayEffect("1007");
            // SetUpdate(true) runs the punch on unscaled time, so it still plays when the time
            // scale is 0.
            transform.DOPunchScale(Vector3.one * 0.2f, 0.4f, 10, 1f).SetUpdate(true);
        }
    }

    public void TakeRewards()
    {
        if (!IsCompleted || mRewarded)
        {
            return;
        }
        mRewarded = true;
        int cash = (int)GameManager.getInstance().GetGlobalTemplateABTString("UrgentTaskReward");
        GameManager.getInstance().AddCashCount(cash, "UrgentTask");
        GameManager.getInstance().GetGameScene().RefreshCurrencyCount();
        Tips.Show(string.Format("+{0}", KMHelper.KM(cash)));
        Destroy(gameObject, 1f);
    }

    private void Refresh()
    {
        // Tem("urgent", mType) looks up the key "urgent:<type name>". Its text receives the done
        // count as {0} and the target as {1}.
        mLabel.text = string.Format(StringTemplate.Tem("urgent", mType).text, Mathf.Min(mDone, mCount), mCount);
    }
}
