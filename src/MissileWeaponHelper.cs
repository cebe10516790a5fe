using UnityEngine;

/// <summary>
/// Type 3: the top missile skill. It fires only when opened: DoOpen hits the nearest AI car
/// ahead, then for Duration seconds it keeps hitting the nearest one every CD.
/// </summary>
public class MissileWeaponHelper : WeaponHelper
{
    private float mActiveTime;

    protected override bool Armed { get { return mActiveTime > 0; } }

    protected override bool Aims(Vector3 d)
    {
        return d.z > -1f;
    }

    protected override void Update()
    {
        mActiveTime -= Time.deltaTime;
        base.Update();
    }

    public override void DoOpen()
    {
        CarAI target = mCar.mMap.GetNearestCarAI();
        GameManager.getInstance().PlayWeaponEffect(mTemplate.FireEffect, transform, 1f);
        if (target) Hit(target);
        mCar.mMap.OnSkillUsed();
    }

    public override void RefreshTime()
    {
        mActiveTime = Duration;
        mTimer = CD;
        GameManager.getInstance().StopEffects(WeaponObj);
    }

    public override void HelperActive()
    {
        GameManager.getInstance().PlayEffects(WeaponObj);
    }

    public override void SetHintTargets(bool show)
    {
        CarHost host = mCar as CarHost;
        if (!host) return;
        if (show) host.ShowSkillIndicator();
        else host.HideSkillIndicator();
    }
}
