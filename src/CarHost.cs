/*
 * Builds and runs the player's car. Create loads the prefab, copies engine and durability values
 * from a HostTemplate, mounts weapons in five zones, then collects body parts for animation.
 * SetAttributes has to run before AddWeapon because it assigns HP and Power outright, and weapons
 * then add to those values. Mounting, replacing and levelling weapons keep HP and Power as running
 * sums: a helper's share is taken off before it changes and added back after, and side weapons
 * count at half. The parts' saved local positions are the rest pose used by the idle bob, the run
 * shake and StopIdleAction.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 英雄主机类, 用于英雄的具体逻辑和英雄属性.
/// </summary>
public class CarHost : Car
{
    /// <summary>
    /// Supplies the engine values, the HP scale and the car key from which every weapon template
    /// key is built.
    /// </summary>
    private HostTemplate     mHostTemplate;
    /// <summary>
    /// The "Collider" child found in AddWeapon, handed to every weapon helper that is created.
    /// </summary>
    private GameObject       mBody;
    /// <summary>
    /// Parallel to CarTrunksSavePosition: entry i in both lists is the same part, and both get an
    /// entry only when the part is found, so their lengths stay equal.
    /// </summary>
    private List<Transform>  CarTrunks = new List<Transform>();
    private List<Vector3>    CarTrunksSavePosition = new List<Vector3>();

    /// <summary>
    /// Each zone holds at most one WeaponHelper, found with GetComponent. Front, rear and top count
    /// fully toward HP and Power; left and right count at half.
    /// </summary>
    private Transform        WeaponZoneFront;
    private Transform        WeaponZoneRear;
    private Transform        WeaponZoneLeft;
    private Transform        WeaponZoneRight;
    private Transform        WeaponZoneTop;

    /// <summary>
    /// Created on the first ShowSkillIndicator call and reused afterwards.
    /// </summary>
    private Transform        SkillIndicator;


    /// <summary>
    /// The order matters: attributes first, then weapons that add to them, then part collection for
    /// the animations.
    /// </summary>
    public static CarHost Create(HostTemplate tem, GameWorldMap gameWorldMap) {
        CarHost car = Create<CarHost>(gameWorldMap, tem.car.PrefabsName);
        car.mHostTemplate = tem;
        car.IsHost = true;
        car.SetAttributes();
        car.AddWeapon();
        car.InitCharacter();
        return car;
    }


    private void SetAttributes() {
        this.mcf_idle_drive_rpm = mHostTemplate.mcf_idle_drive_rpm;
        this.mcf_accelerate_max_rpm = mHostTemplate.mcf_accelerate_max_rpm;
        this.mcf_max_rpm = mHostTemplate.mcf_max_rpm;
        this.mcf_max_motorTorque = mHostTemplate.mcf_max_motorTorque;
        this.mcf_accelerate_max_motorTorque = mHostTemplate.mcf_accelerate_max_motorTorque;
        this.mcf_max_brakeTorque = mHostTemplate.mcf_max_brakeTorque;
        this.mcf_accelerate_sprintForce = mHostTemplate.mcf_accelerate_sprintForce;
        this.mcf_accelerate_duration = mHostTemplate.mcf_accelerate_duration;
        // Outside the car scene the template HP is scaled. For example, HP 1000 with HPScale 1.5
        // gives 1500, while in the car scene it stays 1000.
        this.HP = GameManager.getInstance().GetCarTemplateHP(mHostTemplate.car) * (GameManager.getInstance().GetCarScene() ? 1 : mHostTemplate.HPScale);
        this.Power = GameManager.getInstance().GetCarTemplatePower(mHostTemplate.car);
        this.InitAccelerateEffects(mHostTemplate.car.accelerateEffect, mHostTemplate.car.driveEffect);
    }

    public override void InitCharacter()
    {
        this.mCarTemplate = this.mHostTemplate.car;
        base.InitCharacter();

        // Parts that are not found under CarTrunk are skipped, so the lists may hold fewer than
        // three entries.
        string[] partNames = {"CarBody", "Weapon", "Character"};
        GameObject sub = null;
        for (int i = 0; i < partNames.Length; i++)
        {
            sub = YHUtils.FindGameObjectByName(CarTrunk, partNames[i]);
            if (sub) {
                CarTrunks.Add(sub.transform);
                CarTrunksSavePosition.Add(sub.transform.localPosition);
            }
        }
    }

    public override void StopDrive()
    {
        base.StopDrive();
        // Repeated calls compound the braking change, for example 100 becomes 200 and then 400,
        // while motor torque stays at zero.
        GetComponent<Rigidbody>().drag = 1;
        
        this.mcf_max_brakeTorque *= 2;
        this.mcf_max_motorTorque = 0;
    }

    public override void DoIdleAction()
    {
        this.StopIdleAction();
        // Each half of the bob lasts 0.05 s, so a full rise and fall takes 0.1 s and lifts each
        // part 0.0075 units above its rest position.
        float playTime = 0.05f;
        float offsetY = 0.0075f;

        // The callbacks start the part tweens and the intervals wait for them to finish. Because
        // the sequence and the part tweens share one id, StopIdleAction kills them all together.
        // Calling StopIdleAction first keeps restarts from stacking sequences.
        DOTween.Sequence()
            .SetId("CarTrunkIdle")
            .SetLoops(-1, LoopType.Yoyo)
            .AppendCallback(()=> {
                for (int i = 0; i < this.CarTrunks.Count; i++)
                {
                    this.CarTrunks[i].DOLocalMoveY(this.CarTrunksSavePosition[i].y+offsetY, playTime, false).SetEase(Ease.Linear).SetId("CarTrunkIdle");
                }
            })
            .AppendInterval(playTime)
            .AppendCallback(()=> {
                for (int i = 0; i < this.CarTrunks.Count; i++)
                {
                    this.CarTrunks[i].DOLocalMoveY(this.CarTrunksSavePosition[i].y, playTime, false).SetEase(Ease.Linear).SetId("CarTrunkIdle");
                }
            })
            .AppendInterval(playTime);
    }

    public override void StopIdleAction()
    {
        // The tweens, the parts' moves included, are killed without completing them, so positions
        // are restored by hand below.
        DOTween.Kill("CarTrunkIdle", false);
        for (int i = 0; i < this.CarTrunks.Count; i++)
        {
            this.CarTrunks[i].localPosition = this.CarTrunksSavePosition[i];
        }
    }

    public override void DoRunShake(Vector3 v) {
        for (int i = 0; i < this.CarTrunks.Count; i++)
        {
            // (sin+1) ranges from 0 to 2, so a part rises between 0 and 2·|v.z|·0.00075 above
            // rest. At v.z = 10 that is up to 0.015 units, repeating about every 0.52 s (2π/12).
            this.CarTrunks[i].localPosition = new Vector3(
                this.CarTrunksSavePosition[i].x, 
                this.CarTrunksSavePosition[i].y + (Mathf.Sin(Time.time*12)+1) * Mathf.Abs(v.z) * 0.00075f, 
                this.CarTrunksSavePosition[i].z);
        }
    }


    private void OnCollisionEnter(Collision collision) {
        if(die) {
            return;
        }
        // A contact with layer 20 only raises the hitObstacle task, with no push or effects.
        if (collision.gameObject.layer == 20) {
            GameManager.getInstance().GetGameScene().ExecuteUrgentTask(UrgentTaskType.hitObstacle);
            return;
        }
        CarAI otherCar = collision.gameObject.GetComponent<CarAI>();
        if(otherCar) {
            // The threshold is compared squared, so the relative speed must exceed 4 units per
            // second.
            if (collision.relativeVelocity.sqrMagnitude > 16) {   //车速太慢都不算碰撞
                Vector3 offset = Vector3.zero;
                offset.x = mSelfTrans.position.x - collision.transform.position.x;   //碰撞点距离另一车的偏移，可用于计算该车受碰撞的影响
                otherCar.OnOutControlEnter();   //这里会产生一个硬直的偏转

                //计算冲撞力度
                Vector3 dir = collision.relativeVelocity * 0.5f;   //双方车速之和的一半，可视为一个碰撞力度
                // Example: relativeVelocity (20,0,10) halves to (10,0,5), and the x clamp makes it
                // (6,0,5). The other car loses that velocity, this car gains 5 on z, and its
                // vertical speed is zeroed.
                dir.x = Mathf.Clamp(dir.x, -6, 6);   //限定横向碰撞的最大力度
                otherCar.mainRigidbody.velocity -= dir;
                Vector3 v = mainRigidbody.velocity + new Vector3(0, 0, dir.z);
                v.y = 0;
                mainRigidbody.velocity = v;

                // In the example above, 6·0.3 = 1.8 is clamped to 1.5 before it is added to
                // targetX.
                targetX += Mathf.Clamp(dir.x * 0.3f, -1.5f, 1.5f);

                GameManager.getInstance().PlayEffect("9015");
                // Both effects are placed at the first contact point and turned to face against
                // its normal.
                Transform t = GameManager.getInstance().PlayITOEffect("pengzhuang_hit", collision.transform, 2);
                t.position = collision.contacts[0].point;
                t.forward = -collision.contacts[0].normal;
                t = GameManager.getInstance().PlayITOEffect("screw", collision.transform, 2);
                t.position = collision.contacts[0].point;
                t.forward = -collision.contacts[0].normal;
            }
        }    
    }

    /// <summary>
    /// If the car is dead or has no top weapon, the ref arguments keep whatever values the caller
    /// passed in.
    /// </summary>
    public void ActivityWeaponAttack(ref float resumeTime, ref float duration)
    {
        if(die) {
            return;
        }
        WeaponHelper helper = WeaponZoneTop.GetComponent<WeaponHelper>();
        if (helper) {
            resumeTime = helper.ResumeTime;
            duration = helper.Duration;
            helper.DoOpen();
            helper.RefreshTime();
        }
    }

    public float GetActivityWeaponResumeTime()
    {
        WeaponHelper helper = WeaponZoneTop.GetComponent<WeaponHelper>();
        if (helper) {
            return helper.ResumeTime;
        }
        // Returns 0 when the top zone has no weapon.
        return 0;
    }

    /// <summary>
    /// Front and rear share one index, as do left and right. An index of 0 or less leaves that pair
    /// empty. TotalHP is set only after every weapon has added its HP.
    /// </summary>
    private void AddWeapon() {
        GameObject weaponTrunk = YHUtils.FindGameObjectByName(CarTrunk, "Weapon");
        mBody = YHUtils.FindGameObjectByName(CarTrunk, "Collider");

        WeaponZoneFront = YHUtils.FindGameObjectByName(weaponTrunk, "WFrontZone").transform;
        WeaponZoneRear = YHUtils.FindGameObjectByName(weaponTrunk, "WRearZone").transform;
        WeaponZoneLeft = YHUtils.FindGameObjectByName(weaponTrunk, "WLeftZone").transform;
        WeaponZoneRight = YHUtils.FindGameObjectByName(weaponTrunk, "WRightZone").transform;
        WeaponZoneTop = YHUtils.FindGameObjectByName(weaponTrunk, "WTopZone").transform;

        int idx = CarStuffsHelper.GetUsedFR();
        if (idx > 0) {
            AddWeaponFront(idx);
            AddWeaponRear(idx);
        }

        idx = CarStuffsHelper.GetUsedLR();
        if (idx > 0) {
            AddWeaponLeft(idx);
            AddWeaponRight(idx);
        }

        idx = CarStuffsHelper.GetUsedT();
        if (idx > 0) {
            AddWeaponTop(idx);
        }

        TotalHP = this.HP;
        if(mCarBody) {
            mCarBody.InitInfo(this.HP, VehicleType, 0, 1f);
        }
    }

    /// <summary>
    /// Any slot other than 1 or 2 falls back to the front/rear pair.
    /// </summary>
    public void RefreshWeapon(int slot ,int idx) {
        string type = "FR";
        if(slot == 0) {
            type = "FR";
        }
        else if(slot == 1) {
            type = "LR";
        }
        else if(slot == 2) {
            type = "T";
        }
        RefreshWeapon(idx, type);
    }
    /// <summary>
    /// An unknown type changes no weapon, but TotalHP is still reset to the current HP and the body
    /// info is reinitialised.
    /// </summary>
    public void RefreshWeapon(int idx, string type) {
        if(type == "FR") {
            AddWeaponFront(idx);
            AddWeaponRear(idx);
        }
        else if(type == "LR") {
            AddWeaponLeft(idx);
            AddWeaponRight(idx);
        }
        else if(type == "T") {
            AddWeaponTop(idx);
        }
        TotalHP = this.HP;
        if(mCarBody) {
            mCarBody.InitInfo(this.HP, VehicleType, 0, 1f);
        }
    }



    /// <summary>
    /// Replacing a weapon first removes the old helper's HP and Power and destroys both its weapon
    /// object and the component. The new template key is the car key plus "_WF" plus the index
    /// padded to four digits, so idx 3 gives "_WF0003". If no template matches, the zone stays
    /// empty and the totals stay lowered.
    /// </summary>
    private void AddWeaponFront(int idx) {
        WeaponHelper helper = WeaponZoneFront.GetComponent<WeaponHelper>();
        if (helper)
        {
            mCarBody.RemoveWeapons(helper);
            this.HP -= helper.HP;
            this.Power -= helper.Power;
            Destroy(helper.WeaponObj);
            Destroy(helper);
        }
        CarStuffTemplate tem = CarStuffTemplate.Tem(mHostTemplate.car.key + "_WF" + string.Format("{0:D4}", idx));
        if(tem != null)
        {
            helper = WeaponHelperUtils.Create(tem.Weapon.Type, WeaponZoneFront, tem, mBody, GameManager.getInstance().GetCarTemplatePower(mHostTemplate.car), true);
            this.HP += helper.HP;
            this.Power += helper.Power;
            mCarBody.AddWeapons(helper);
        }
    }
    /// <summary>
    /// Works like the front zone but uses the "_WB" key and the rear zone.
    /// </summary>
    private void AddWeaponRear(int idx) {
        WeaponHelper helper = WeaponZoneRear.GetComponent<WeaponHelper>();
        if (helper)
        {
            mCarBody.RemoveWeapons(helper);
            this.HP -= helper.HP;
            this.Power -= helper.Power;
            Destroy(helper.WeaponObj);
            Destroy(helper);
        }
        CarStuffTemplate tem = CarStuffTemplate.Tem(mHostTemplate.car.key + "_WB" + string.Format("{0:D4}", idx));
        if(tem != null)
        {
            helper = WeaponHelperUtils.Create(tem.Weapon.Type, WeaponZoneRear, tem, mBody, GameManager.getInstance().GetCarTemplatePower(mHostTemplate.car), true);
            this.HP += helper.HP;
            this.Power += helper.Power;
            mCarBody.AddWeapons(helper);
        }
    }
    /// <summary>
    /// Side weapons add and remove only half their stats. A helper with HP 200 changes the car's HP
    /// by 100, both on removal and on mounting.
    /// </summary>
    private void AddWeaponLeft(int idx) {
        WeaponHelper helper = WeaponZoneLeft.GetComponent<WeaponHelper>();
        if (helper)
        {
             mCarBody.RemoveWeapons(helper);
            this.HP -= helper.HP / 2;
            this.Power -= helper.Power / 2;
            Destroy(helper.WeaponObj);
            Destroy(helper);
        }
        CarStuffTemplate tem = CarStuffTemplate.Tem(mHostTemplate.car.key + "_WL" + string.Format("{0:D4}", idx));
        if(tem != null)
        {
            helper = WeaponHelperUtils.Create(tem.Weapon.Type, WeaponZoneLeft, tem, mBody, GameManager.getInstance().GetCarTemplatePower(mHostTemplate.car), true);
            this.HP += helper.HP / 2;
            this.Power += helper.Power / 2;
            mCarBody.AddWeapons(helper);
        }
    }
    private void AddWeaponRight(int idx) {
        WeaponHelper helper = WeaponZoneRight.GetComponent<WeaponHelper>();
        if (helper)
        {
            mCarBody.RemoveWeapons(helper);
            this.HP -= helper.HP / 2;
            this.Power -= helper.Power / 2;
            Destroy(helper.WeaponObj);
            Destroy(helper);
        }
        CarStuffTemplate tem = CarStuffTemplate.Tem(mHostTemplate.car.key + "_WR" + string.Format("{0:D4}", idx));
        if(tem != null)
        {
            helper = WeaponHelperUtils.Create(tem.Weapon.Type, WeaponZoneRight, tem, mBody, GameManager.getInstance().GetCarTemplatePower(mHostTemplate.car), true);
            this.HP += helper.HP / 2;
            this.Power += helper.Power / 2;
            mCarBody.AddWeapons(helper);
        }
    }
    /// <summary>
    /// The top helper is kept in TopWeaponHelper rather than a local variable, while
    /// ActivityWeaponAttack and GetActivityWeaponResumeTime look it up again with GetComponent.
    /// </summary>
    private void AddWeaponTop(int idx) {
        TopWeaponHelper = WeaponZoneTop.GetComponent<WeaponHelper>();
        if (TopWeaponHelper)
        {
            mCarBody.RemoveWeapons(TopWeaponHelper);
            this.HP -= TopWeaponHelper.HP;
            this.Power -= TopWeaponHelper.Power;
            Destroy(TopWeaponHelper.WeaponObj);
            Destroy(TopWeaponHelper);
        }
        CarStuffTemplate tem = CarStuffTemplate.Tem(mHostTemplate.car.key + "_WT" + string.Format("{0:D4}", idx));
        if(tem != null)
        {
            TopWeaponHelper = WeaponHelperUtils.Create(tem.Weapon.Type, WeaponZoneTop, tem, mBody, GameManager.getInstance().GetCarTemplatePower(mHostTemplate.car), true);
            this.HP += TopWeaponHelper.HP;
            this.Power += TopWeaponHelper.Power;
            mCarBody.AddWeapons(TopWeaponHelper);
        }
    }

    /// <summary>
    /// The old share is taken off before AddLevel and the new share added after, so the totals
    /// follow the helper's new level. TotalHP is not updated here, unlike in RefreshWeapon.
    /// </summary>
    public void AddWeaponLevelFront() {
        WeaponHelper helper = WeaponZoneFront.GetComponent<WeaponHelper>();
        if(helper) {
            this.HP -= helper.HP;
            this.Power -= helper.Power;
            helper.AddLevel();
            this.HP += helper.HP;
            this.Power += helper.Power;
        }
    }
    public void AddWeaponLevelRear() {
        WeaponHelper helper = WeaponZoneRear.GetComponent<WeaponHelper>();
        if(helper) {
            this.HP -= helper.HP;
            this.Power -= helper.Power;
            helper.AddLevel();
            this.HP += helper.HP;
            this.Power += helper.Power;
        }
    }
    /// <summary>
    /// Uses the same half share as AddWeaponLeft, so removing the weapon later subtracts exactly
    /// what was added.
    /// </summary>
    public void AddWeaponLevelLeft() {
        WeaponHelper helper = WeaponZoneLeft.GetComponent<WeaponHelper>();
        if(helper) {
            this.HP -= helper.HP/2;
            this.Power -= helper.Power/2;
            helper.AddLevel();
            this.HP += helper.HP/2;
            this.Power += helper.Power/2;
        }
    }
    public void AddWeaponLevelRight() {
        WeaponHelper helper = WeaponZoneRight.GetComponent<WeaponHelper>();
        if(helper) {
            this.HP -= helper.HP/2;
            this.Power -= helper.Power/2;
            helper.AddLevel();
            this.HP += helper.HP/2;
            this.Power += helper.Power/2;
        }
    }
    public void AddWeaponLevelTop() {
        WeaponHelper helper = WeaponZoneTop.GetComponent<WeaponHelper>();
        if(helper) {
            this.HP -= helper.HP;
            this.Power -= helper.Power;
            helper.AddLevel();
            this.HP += helper.HP;
            this.Power += helper.Power;
        }
    }

    public void ShowSkillIndicator() {
        if(!SkillIndicator) {
            // Instantiated as a child of this car and scaled up 100 times.
            SkillIndicator = YHUtils.Instantiate("Entities/SkillIndicator/Round", this.transform).transform;
            SkillIndicator.localScale = Vector3.one * 100;
        }
        SkillIndicator.gameObject.SetActive(true);
    }   
    public void HideSkillIndicator() {
        if(SkillIndicator) {
            SkillIndicator.gameObject.SetActive(false);
        }
    }

    public override void ToStatic(float delay) {
        // While static, the car is pinned sideways and cannot turn about Y. ToDynamic frees X
        // movement again and locks Z rotation as well.
        mainRigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY;
        StopDriveEffect();
    }

    public override void ToDynamic() {
        // Leaves X position free again and keeps Y and Z rotation locked, and the drive effect
        // restarts.
        mainRigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        StartDriveEffect();
    }
}
