using UnityEngine;

/// <summary>
/// An AI car of the level. Once the player is within WakeRange it drives at its AITemplate speed
/// (Direction 1 same way, -1 oncoming, 0 standing: the boss), steers toward the player when the
/// player is behind it within Reach, and rams the player on contact every 0.5 s for its Power.
/// </summary>
public class CarAI : Car
{
    public AITemplate mTemplate;
    public int Direction = 1;
    public const float WakeRange = 80f;
    private float mOutControlTime;
    private float mAttackTimer;

    public static CarAI Create(AITemplate tem, GameWorldMap map, int direction, Vector3 pos)
    {
        CarAI ai = Create<CarAI>(map, tem.PrefabsName);
        ai.mTemplate = tem;
        ai.Direction = System.Math.Sign(direction);
        ai.VehicleType = tem.VehicleType;
        ai.mSelfTrans.position = pos;
        ai.targetX = pos.x;
        ai.mDriving = true;
        return ai;
    }

    /// <summary>HP = HPBase + HPGrowth × level param; Power from the template.</summary>
    public void InitAttribute()
    {
        GameManager gm = GameManager.getInstance();
        HP = gm.GetAITemplateHPBase(mTemplate) + gm.GetAITemplateABTString(mTemplate.HPGrowth) * gm.GetLevelParam();
        TotalHP = HP;
        Power = gm.GetAITemplateABTString(mTemplate.Power);
        mCarBody.InitInfo(HP, VehicleType, 1, 1f);
    }

    /// <summary>A shove: the car stops steering for a moment.</summary>
    public void OnOutControlEnter()
    {
        mOutControlTime = 0.5f;
    }

    public override void OnHurt(Car attacker)
    {
        if (HP <= 0 && !die)
        {
            die = true;
            mMap.OnAIKilled(this);
        }
    }

    protected override float SteerSpeed { get { return 3f; } }

    protected override float GetTargetSpeed()
    {
        Car host = mMap.Host;
        bool awake = mMap.IsPlaying && host && Mathf.Abs(mSelfTrans.position.z - host.mSelfTrans.position.z) < WakeRange;
        return awake ? mTemplate.Speed * Direction : 0;
    }

    protected override float ClampSpeed(float v)
    {
        Car host = mMap.Host;
        if (host && !host.die && mMap.InContact(host, this))
        {
            // Ahead of the player it cannot back into it; behind it cannot pass through it.
            return mSelfTrans.position.z > host.mSelfTrans.position.z ? Mathf.Max(v, 0) : Mathf.Min(v, host.mSpeed);
        }
        return v;
    }

    protected override void Update()
    {
        Car host = mMap.Host;
        if (mMap.IsPlaying && host && !host.die && !die)
        {
            float dz = mSelfTrans.position.z - host.mSelfTrans.position.z;
            if (mOutControlTime > 0)
                mOutControlTime -= Time.deltaTime;
            else if (dz > 0 && dz < mTemplate.Reach)
                targetX = host.mSelfTrans.position.x;

            mAttackTimer -= Time.deltaTime;
            if (mAttackTimer <= 0 && mMap.InContact(host, this))
            {
                mAttackTimer = 0.5f;
                GameManager.getInstance().PlayITOEffect("pengzhuang_hit", host.transform, 1f);
                host.mCarBody.Hurt(Power, this);
            }
        }
        base.Update();
    }
}
