using UnityEngine;

/// <summary>Type 1: ram blade on the front or rear zone; hits cars touching that end.</summary>
public class BladeWeaponHelper : WeaponHelper
{
    /// <summary>At least the contact distance, so it always reaches a car it touches.</summary>
    public override float Reach
    {
        get { return Mathf.Max(base.Reach, 3.5f); }
    }

    protected override bool Aims(Vector3 d)
    {
        return Mathf.Abs(d.x) < 2f && d.z * Side > 0;
    }
}
