using UnityEngine;

/// <summary>Type 2: side gun on the left or right zone; shoots cars on its side.</summary>
public class GunWeaponHelper : WeaponHelper
{
    protected override bool Aims(Vector3 d)
    {
        return d.x * Side > -0.5f;
    }
}
