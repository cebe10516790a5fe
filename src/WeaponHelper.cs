using System.Globalization;
using UnityEngine;

/// <summary>
/// A weapon fitted on a weapon zone of a car by WeaponHelperUtils.Create, as one of its kinds:
/// BladeWeaponHelper (Type 1), GunWeaponHelper (Type 2), MissileWeaponHelper (Type 3).
/// Every CD seconds it hits the nearest AI car in reach (TargetRadius) that its kind can aim at,
/// for AP. HP, Power, AP and CD come from the comma lists of the template at the weapon level.
/// </summary>
public abstract class WeaponHelper : MonoBehaviour
{
    public float HP;
    public float Power;
    public float ResumeTime;
    public float Duration;
    /// <summary>0 = the skill needs a target in reach.</summary>
    public int HintType;
    public GameObject WeaponObj;
    public WeaponTemplate mTemplate;
    public Car mCar;
    public int Level = 1;
    /// <summary>"FR", "LR" or "T", from the zone tag of the CarStuffTemplate key.</summary>
    public string Slot;
    /// <summary>+1 front/right, -1 rear/left.</summary>
    public int Side = 1;
    public float AP;
    public float CD;
    protected float mTimer;
    private bool mIsHost;

    public void Init(CarStuffTemplate tem, bool isHost)
    {
        mTemplate = tem.Weapon;
        mIsHost = isHost;
        string tag = tem.key.Substring(tem.key.LastIndexOf('_') + 1, 2);
        Slot = tag == "WT" ? "T" : (tag == "WL" || tag == "WR") ? "LR" : "FR";
        Side = (tag == "WB" || tag == "WL") ? -1 : 1;
        for (Transform t = transform; t != null && !mCar; t = t.parent)
            mCar = t.GetComponent<Car>();
        WeaponObj = YHUtils.Instantiate("Entities/Weapon/" + mTemplate.PrefabsName, transform);
        ResumeTime = mTemplate.ResumeTime;
        Level = isHost ? CarStuffsHelper.GetWeaponLevel(Slot) : 1;
        ApplyLevel();
    }

    public int MaxLevel
    {
        get { return GameManager.getInstance().GetWeaponTemplateHP(mTemplate).Split(',').Length; }
    }

    public void AddLevel()
    {
        if (Level < MaxLevel) Level++;
        if (mIsHost) CarStuffsHelper.SetWeaponLevel(Slot, Level);
        ApplyLevel();
    }

    private void ApplyLevel()
    {
        Level = Mathf.Clamp(Level, 1, MaxLevel);
        GameManager gm = GameManager.getInstance();
        HP = Value(gm.GetWeaponTemplateHP(mTemplate), Level);
        Power = Value(gm.GetWeaponTemplatePower(mTemplate), Level);
        AP = Value(gm.GetWeaponTemplateAP(mTemplate), Level);
        CD = Mathf.Max(0.1f, Value(mTemplate.CD, Level));
        Duration = Value(mTemplate.Duration, Level);
    }

    /// <summary>The entry of a comma list for a level (the last one past its end).</summary>
    public static float Value(string list, int level)
    {
        if (string.IsNullOrEmpty(list)) return 0;
        string[] parts = list.Split(',');
        float v;
        float.TryParse(parts[Mathf.Clamp(level - 1, 0, parts.Length - 1)], NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        return v;
    }

    public virtual float Reach
    {
        get { return mTemplate.TargetRadius > 0 ? mTemplate.TargetRadius : 4f; }
    }

    /// <summary>Whether an AI car at offset d (AI minus this car) is in this kind's line of fire.</summary>
    protected abstract bool Aims(Vector3 d);

    protected virtual bool Armed { get { return true; } }

    protected virtual void Update()
    {
        if (!mCar || mCar.die || !mCar.mMap || !mCar.mMap.IsPlaying) return;
        mTimer -= Time.deltaTime;
        if (mTimer > 0 || !Armed) return;
        CarAI target = mCar.mMap.FindAI(mCar, Reach, Aims);
        if (target)
        {
            mTimer = CD;
            Hit(target);
        }
    }

    protected void Hit(CarAI target)
    {
        GameManager.getInstance().PlayWeaponEffect(mTemplate.HitEffect, target.transform, 1f);
        target.mCarBody.Hurt(AP, mCar);
    }

    public virtual void DoOpen() { }
    public virtual void RefreshTime() { }
    public virtual void HelperActive() { }
    public virtual void SetHintTargets(bool show) { }
}
