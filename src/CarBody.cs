using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hit body of a car: all damage goes through Hurt. Keeps the fitted weapons.
/// </summary>
public class CarBody : MonoBehaviour
{
    public Car mCar;
    public float MaxHP;
    public string VehicleType;
    /// <summary>0 = the player's side, 1 = AI.</summary>
    public int Team;
    /// <summary>Multiplies the damage taken.</summary>
    public float DamageRate = 1f;
    public List<WeaponHelper> Weapons = new List<WeaponHelper>();
    private bool mRemoved;

    public void InitInfo(float hp, string vehicleType, int team, float damageRate)
    {
        MaxHP = hp;
        VehicleType = vehicleType;
        Team = team;
        DamageRate = damageRate;
    }

    public void AddWeapons(WeaponHelper helper)
    {
        if (!Weapons.Contains(helper)) Weapons.Add(helper);
    }

    public void RemoveWeapons(WeaponHelper helper)
    {
        Weapons.Remove(helper);
    }

    /// <summary>Takes the body out of play (before the car object is destroyed on reborn).</summary>
    public void RemoveCarBodys()
    {
        Weapons.Clear();
        mRemoved = true;
    }

    public void Hurt(float damage, Car attacker)
    {
        if (mRemoved || !mCar || mCar.die || damage <= 0) return;
        damage *= DamageRate;
        mCar.HP -= damage;
        GameScene gs = GameManager.getInstance().GetGameScene();
        if (gs)
        {
            gs.ShowDeduct(mCar.IsHost, transform.position, "-" + Mathf.CeilToInt(damage), 0.3f);
            if (mCar.IsHost) GameManager.getInstance().TapticImpact(YHApplication.TapticImpactType.Medium);
        }
        mCar.OnHurt(attacker);
    }
}
