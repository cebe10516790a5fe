/*
 * Moves every car from one per-frame loop. Update clamps the lateral target to the road, eases
 * forward speed toward GetTargetSpeed, lets ClampSpeed cap it, and writes both into the
 * rigidbody's velocity. Subclasses change behaviour through the virtual hooks. Create builds and
 * registers the car. StartDrive, StartAccelerate and StopDrive switch the driving and sprint
 * states that GetTargetSpeed reads.
 */
using System;
using UnityEngine;

/// <summary>
/// Base of the player's car (CarHost) and the AI cars (CarAI). Cars drive down the road along +z.
/// </summary>
public abstract class Car : MonoBehaviour
{
    public float mcf_idle_drive_rpm;
    public float mcf_accelerate_max_rpm;
    public float mcf_max_rpm;
    public float mcf_max_motorTorque;
    public float mcf_accelerate_max_motorTorque;
    public float mcf_max_brakeTorque;
    public float mcf_accelerate_sprintForce;
    public float mcf_accelerate_duration;

    public bool IsHost;
    public float HP;
    public float Power;
    public float TotalHP;
    public bool die;
    public string VehicleType = "0";
    public float targetX;
    public bool idlingDrive;
    public Vector3 DiePosition;
    public CarTemplate mCarTemplate;
    public CarBody mCarBody;
    public GameObject CarTrunk;
    public Transform mSelfTrans;
    public Rigidbody mainRigidbody;
    public WeaponHelper TopWeaponHelper;
    public event Action HostBeAttacked;

    public GameWorldMap mMap;
    /// <summary>Forward speed in units per second (negative for an oncoming AI car).</summary>
    public float mSpeed;
    protected bool mDriving;
    private bool mSprinting;
    private float mSprintTime;
    private float mSprintRate = 1f;
    private GameObject mAccEffect;
    private GameObject mDriveEffect;

    /// <summary>
    /// The prefab must carry a Rigidbody and a CarBody. The car links itself into the body so that
    /// hits taken by CarBody.Hurt reach OnHurt.
    /// </summary>
    protected static T Create<T>(GameWorldMap gameWorldMap, string prefabsName) where T : Car
    {
        GameObject obj = YHUtils.Instantiate("Entities/Car/" + prefabsName, gameWorldMap.transform);
        T car = obj.AddComponent<T>();
        car.mMap = gameWorldMap;
        car.mSelfTrans = obj.transform;
        car.CarTrunk = YHUtils.FindGameObjectByName(obj, "CarTrunk");
        car.mainRigidbody = obj.GetComponent<Rigidbody>();
        car.mCarBody = obj.GetComponent<CarBody>();
        car.mCarBody.mCar = car;
        gameWorldMap.AddCar(car);
        return car;
    }

    public virtual void InitCharacter() { }
    public virtual void DoIdleAction() { }
    public virtual void StopIdleAction() { }
    public virtual void DoRunShake(Vector3 v) { }
    public virtual void ToStatic(float delay) { }
    public virtual void ToDynamic() { }

    public virtual void StopDrive()
    {
        mDriving = false;
        EndSprint();
    }

    /// <summary>
    /// Both effects are created once under the car and stopped straight away; the drive and sprint
    /// code then only play or stop these same objects.
    /// </summary>
    public void InitAccelerateEffects(string accelerateEffect, string driveEffect)
    {
        mAccEffect = GameManager.getInstance().PlayITOEffect(accelerateEffect, transform).gameObject;
        mDriveEffect = GameManager.getInstance().PlayITOEffect(driveEffect, transform).gameObject;
        GameManager.getInstance().StopEffects(mAccEffect);
        GameManager.getInstance().StopEffects(mDriveEffect);
    }

    public void StartDriveEffect()
    {
        GameManager.getInstance().PlayEffects(mDriveEffect);
    }

    public void StopDriveEffect()
    {
        GameManager.getInstance().StopEffects(mDriveEffect);
    }

    public void StartDrive()
    {
        // A dead car cannot restart, and a second call while driving does nothing, so ToDynamic
        // runs once per start.
        if (die || mDriving) return;
        mDriving = true;
        ToDynamic();
    }

    /// <summary>Sprints for `duration` seconds (mcf_accelerate_duration when 0); `rate` scales the extra speed.</summary>
    public void StartAccelerate(float duration, float rate)
    {
        if (die) return;
        // A duration of 0 falls back to mcf_accelerate_duration but never below 1 s, so 0.4 gives
        // 1 s. Calling again mid-sprint only resets the time and rate; effects and camera are left
        // as they are.
        mSprintTime = duration > 0 ? duration : Mathf.Max(mcf_accelerate_duration, 1f);
        mSprintRate = rate;
        if (mSprinting) return;
        mSprinting = true;
        GameManager.getInstance().PlayEffects(mAccEffect);
        if (IsHost && GameManager.getInstance().GetGameScene())
            GameManager.getInstance().SetCameraSpeedView(true);
    }

    private void EndSprint()
    {
        if (!mSprinting) return;
        mSprinting = false;
        GameManager.getInstance().StopEffects(mAccEffect);
        if (IsHost && GameManager.getInstance().GetGameScene())
            GameManager.getInstance().SetCameraSpeedView(false);
    }

    public void AddHealth(float rate)
    {
        if (die) return;
        // Heals by a share of TotalHP but never past it: TotalHP 100, HP 90 and rate 0.3 give
        // min(30, 10) = 10.
        float add = Mathf.Max(0, Mathf.Min(TotalHP * rate, TotalHP - HP));
        HP += add;
        GameScene gs = GameManager.getInstance().GetGameScene();
        if (gs && add > 0) gs.ShowDeduct(IsHost, mSelfTrans.position, "+" + Mathf.RoundToInt(add), 0.3f, true);
    }

    /// <summary>Called by CarBody after HP was taken off. The player's car dies at 0 HP.</summary>
    public virtual void OnHurt(Car attacker)
    {
        // The event fires on every hit, fatal or not, before the death check.
        if (HostBeAttacked != null) HostBeAttacked();
        if (HP > 0 || die) return;
        // die is set before StopDrive, so StartDrive and StartAccelerate refuse from here on. A
        // null attacker is reported as a trap.
        die = true;
        DiePosition = mSelfTrans.position;
        StopDrive();
        GameManager.getInstance().PlayITOEffect("baozha", mMap.transform, 2f).position = DiePosition;
        Debug.Log(string.Format("[Car] host died at z={0:F0} ({1:P0})", DiePosition.z, mMap.gameProgress));
        if (GameManager.getInstance().GetGameScene())
            GameManager.getInstance().GameDie(1f, attacker ? "car" : "trap");
    }

    protected virtual float SteerSpeed { get { return 12f; } }

    /// <summary>Speed the car wants: the map speed while pressing, scaled by the mcf rpm ratios when idling or sprinting.</summary>
    protected virtual float GetTargetSpeed()
    {
        if (!mDriving) return 0;
        float ratio = 1f;
        if (mSprinting)
            ratio = 1f + (Ratio(mcf_accelerate_max_rpm, 1.5f) - 1f) * mSprintRate;
        else if (idlingDrive)
            ratio = Ratio(mcf_idle_drive_rpm, 0.5f);
        return mMap.Speed * ratio;
    }

    private float Ratio(float rpm, float def)
    {
        // Falls back to the default when either rpm is 0 or less.
        return mcf_max_rpm > 0 && rpm > 0 ? rpm / mcf_max_rpm : def;
    }

    /// <summary>Cars cannot drive through each other: the host is held behind an AI car it touches.</summary>
    protected virtual float ClampSpeed(float v)
    {
        return Mathf.Min(v, mMap.GetBlockSpeed(this));
    }

    protected virtual void Update()
    {
        if (!mMap) return;
        float lim = mMap.HalfWidth - 1f;
        // With HalfWidth 5, targetX stays within -4 to 4.
        targetX = Mathf.Clamp(targetX, -lim, lim);
        // Speed changes by at most 20 units/s each second, so 0 to 30 takes 1.5 s. The clamp
        // applies after the easing.
        mSpeed = die ? 0 : ClampSpeed(Mathf.MoveTowards(mSpeed, GetTargetSpeed(), 20f * Time.deltaTime));
        // Steering speed is proportional to the lateral gap: 2 units off gives 12, capped at
        // SteerSpeed (12 here, 3 for CarAI).
        float vx = die || !mDriving ? 0 : Mathf.Clamp((targetX - mSelfTrans.position.x) * 6f, -SteerSpeed, SteerSpeed);
        mainRigidbody.velocity = new Vector3(vx, 0, mSpeed);
        // The sprint timer only counts down while sprinting and ends the sprint once it reaches 0.
        if (mSprinting && (mSprintTime -= Time.deltaTime) <= 0) EndSprint();
        if (mDriving && Mathf.Abs(mSpeed) > 1f) DoRunShake(mainRigidbody.velocity);
    }
}
