using UnityEngine;

public static class WeaponHelperUtils
{
    /// <summary>Fits the weapon kind of `weaponType` (1 blade, 2 gun, 3 missile) on the zone.</summary>
    public static WeaponHelper Create(int weaponType, Transform zone, CarStuffTemplate tem, GameObject body, float carPower, bool isHost)
    {
        WeaponHelper helper;
        if (weaponType == 3) helper = zone.gameObject.AddComponent<MissileWeaponHelper>();
        else if (weaponType == 2) helper = zone.gameObject.AddComponent<GunWeaponHelper>();
        else helper = zone.gameObject.AddComponent<BladeWeaponHelper>();
        helper.Init(tem, isHost);
        return helper;
    }
}
