/*
 * Keeps the level's road and every car on it, and runs the level frame by frame. Serialize reads
 * the map's size, speed and one list of pickups and marks, and can spawn their objects.
 * InitPlayers creates the AI cars. Play, Stop, StopByHostDie and StartByReborn set IsPlaying,
 * which gates Update. Update tracks progress, resolves each mark once the host passes it, and
 * raises onGameCompleted once at the road's end. Cars query blocking and targets through
 * GetBlockSpeed and FindAI.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The level's road (along +z from 0 to Length) with its cars, pickups and marks. Built from
/// Resources/Map/&lt;JsonName&gt;.json: { "length", "width", "speed", "pickups": [{type,x,z}],
/// "marks": [{type,x,z}] }; pickup types health/skill, mark types trap/boost/T.
/// </summary>
public class GameWorldMap : MonoBehaviour
{
    /// <summary>
    /// Counts the AI cars made by InitPlayers, boss included; kills and the reborn clearing never
    /// lower it.
    /// </summary>
    public int AICount;
    /// <summary>
    /// Host z over Length, clamped to 0..1: z 300 on a 600 road gives 0.5.
    /// </summary>
    public float gameProgress;
    public event Action onGameCompleted;

    public float Length = 600f;
    public float HalfWidth = 4f;
    /// <summary>The player's full speed (units per second).</summary>
    public float Speed = 15f;
    /// <summary>Share of the player's full HP that a trap takes.</summary>
    public float TrapDamage = 0.1f;
    public bool IsPlaying;
    public List<Car> Cars = new List<Car>();

    /// <summary>
    /// One entry per pickup or mark; warned is used only by traps, and obj stays null when no
    /// objects are built.
    /// </summary>
    private class Mark
    {
        public string type;
        public float x, z;
        public GameObject obj;
        public bool warned;
    }
    private List<Mark> mMarks = new List<Mark>();
    private bool mCompleted;
    private float mPlayX;
    /// <summary>
    /// Starts far in the past, so the first kill falls outside the 3-second combo window and sets
    /// the combo to 1.
    /// </summary>
    private float mLastKillTime = -99f;
    private int mComb;

    public Car Host
    {
        get
        {
            // Scans from the end, so the last host in Cars wins; the Unity bool test skips
            // destroyed entries.
            for (int i = Cars.Count - 1; i >= 0; i--)
                if (Cars[i] && Cars[i].IsHost) return Cars[i];
            return null;
        }
    }

    public void AddCar(Car car)
    {
        Cars.Add(car);
    }

    public void RemoveCar(Car car)
    {
        Cars.Remove(car);
    }

    public void Serialize(LevelInfoTemplate level, bool buildObjects)
    {
        // Resources paths take no extension. Without the asset an empty JsonData is used instead,
        // so every Num call keeps its default.
        TextAsset text = Resources.Load<TextAsset>("Map/" + level.JsonName.Replace(".json", ""));
        JsonData map = text ? JsonMapper.ToObject(text.text) : new JsonData();
        Length = Num(map, "length", Length);
        // The JSON holds the full width; the default is doubled so that a missing key keeps
        // HalfWidth. A width of 10 gives 5.
        HalfWidth = Num(map, "width", HalfWidth * 2) / 2;
        Speed = Num(map, "speed", Speed);
        if (buildObjects)
        {
            Transform road = YHUtils.Instantiate("Entities/Map/Road", transform).transform;
            road.localPosition = new Vector3(0, 0, Length / 2);
            road.localScale = new Vector3(HalfWidth * 2, 1, Length);
        }
        // Pickups and marks share mMarks, so Update tells them apart only by type.
        foreach (string group in new[] { "pickups", "marks" })
        {
            if (!map.Keys.Contains(group)) continue;
            for (int i = 0; i < map[group].Count; i++)
            {
                JsonData d = map[group][i];
                Mark m = new Mark { type = (string)d["type"], x = Num(d, "x", 0), z = Num(d, "z", 0) };
                if (buildObjects)
                {
                    // The prefab is named after the type. Marks are kept without objects too,
                    // which is why Update checks m.obj.
                    m.obj = YHUtils.Instantiate("Entities/Map/" + m.type, transform);
                    m.obj.transform.localPosition = new Vector3(m.x, 0, m.z);
                }
                mMarks.Add(m);
            }
        }
    }

    private static float Num(JsonData d, string key, float def)
    {
        if (!d.Keys.Contains(key)) return def;
        JsonData v = d[key];
        // LitJson stores a number as a double, long or int; the checks pick the matching cast, so
        // "speed": 15 read as an int gives 15f.
        return v.IsDouble ? (float)(double)v : v.IsLong ? (long)v : (int)v;
    }

    /// <summary>AI cars evenly along the road, lanes alternating; a standing boss car at the end.</summary>
    public void InitPlayers(string ais, string aisDirection, string specificType)
    {
        // A null or empty string gives no entries.
        string[] keys = string.IsNullOrEmpty(ais) ? new string[0] : ais.Split(',');
        string[] dirs = string.IsNullOrEmpty(aisDirection) ? new string[0] : aisDirection.Split(',');
        float[] lanes = { 0f, -2f, 2f };
        for (int i = 0; i < keys.Length; i++)
        {
            AITemplate tem = AITemplate.Tem(keys[i].Trim());
            if (tem == null) continue;
            int dir = 1;
            // A missing direction keeps 1; one that fails to parse leaves 0, because int.TryParse
            // writes 0 on failure.
            if (i < dirs.Length) int.TryParse(dirs[i].Trim(), out dir);
            // Lanes cycle through 0, -2 and 2, and z spreads over the first 90% of the road:
            // Length 600 with three keys gives 135, 270 and 405. Unknown keys still take their
            // slot.
            CarAI.Create(tem, this, dir, new Vector3(lanes[i % 3], 0, Length * 0.9f * (i + 1) / (keys.Length + 1)));
            AICount++;
        }
        if (!string.IsNullOrEmpty(specificType))
        {
            AITemplate boss = AITemplate.Tem(specificType);
            if (boss != null)
            {
                CarAI.Create(boss, this, 0, new Vector3(0, 0, Length - 10f));
                AICount++;
            }
        }
    }

    public void InitAIAttribute()
    {
        foreach (Car car in Cars)
        {
            CarAI ai = car as CarAI;
            if (ai) ai.InitAttribute();
        }
    }

    public void Play()
    {
        IsPlaying = true;
        Car host = Host;
        if (host) mPlayX = host.mSelfTrans.position.x;
    }

    public void Stop()
    {
        IsPlaying = false;
        Car host = Host;
        if (host) host.StopDrive();
    }

    public void StopByHostDie()
    {
        IsPlaying = false;
    }

    /// <summary>Clears the AI cars around the new car, then plays on.</summary>
    public void StartByReborn()
    {
        Car host = Host;
        // The host check sits in the loop condition: with no host nothing is cleared, but play
        // still resumes. Only the z gap under 25 counts.
        for (int i = Cars.Count - 1; i >= 0 && host; i--)
        {
            if (Cars[i] is CarAI && Mathf.Abs(Cars[i].mSelfTrans.position.z - host.mSelfTrans.position.z) < 25f)
            {
                Destroy(Cars[i].gameObject);
                // Destroy is deferred to the end of the frame, so the entry is removed now;
                // walking backwards keeps RemoveAt from skipping an entry.
                Cars.RemoveAt(i);
            }
        }
        IsPlaying = true;
    }

    public bool InContact(Car a, Car b)
    {
        Vector3 d = a.mSelfTrans.position - b.mSelfTrans.position;
        // A box check: less than 1.8 apart across the road and less than 3.2 along it.
        return Mathf.Abs(d.x) < 1.8f && Mathf.Abs(d.z) < 3.2f;
    }

    /// <summary>Top speed of a car held behind the live AI cars it touches.</summary>
    public float GetBlockSpeed(Car car)
    {
        // float.MaxValue means no cap. Only live AI cars strictly ahead and touching count; the
        // slowest one sets the cap, and a backward speed counts as 0.
        float cap = float.MaxValue;
        foreach (Car c in Cars)
        {
            if (c is CarAI && !c.die && c.mSelfTrans.position.z > car.mSelfTrans.position.z && InContact(c, car))
                cap = Mathf.Min(cap, Mathf.Max(c.mSpeed, 0));
        }
        return cap;
    }

    /// <summary>The nearest live AI car within reach of `from` that `aims` accepts (offset = AI - from).</summary>
    public CarAI FindAI(Car from, float reach, Func<Vector3, bool> aims)
    {
        CarAI best = null;
        // Starting at reach rejects farther cars. Each match tightens the bound; with <=, a later
        // car at the same distance replaces the earlier one.
        float bestDist = reach;
        foreach (Car c in Cars)
        {
            CarAI ai = c as CarAI;
            if (!ai || ai.die) continue;
            Vector3 d = ai.mSelfTrans.position - from.mSelfTrans.position;
            if (d.magnitude <= bestDist && aims(d))
            {
                best = ai;
                bestDist = d.magnitude;
            }
        }
        return best;
    }

    /// <summary>The nearest live AI car ahead of the player within the skill's reach.</summary>
    public CarAI GetNearestCarAI()
    {
        Car host = Host;
        if (!host) return null;
        // Without a TopWeaponHelper the reach is 60; the filter takes cars ahead of the host or at
        // most one unit behind.
        float reach = host.TopWeaponHelper ? host.TopWeaponHelper.Reach : 60f;
        return FindAI(host, reach, d => d.z > -1f);
    }

    public void OnAIKilled(CarAI ai)
    {
        GameManager gm = GameManager.getInstance();
        gm.KillAICountTotal++;
        if (ai.VehicleType == "1") gm.KillAICountType1++;
        gm.GainDiamondCount += ai.mTemplate.Diamond;
        // The combo grows when kills come less than 3 seconds apart: kills at 10s, 12s and 16s
        // give 1, 2 and then 1.
        mComb = Time.time - mLastKillTime < 3f ? mComb + 1 : 1;
        mLastKillTime = Time.time;
        gm.PlayITOEffect("baozha", transform, 2f).position = ai.mSelfTrans.position;
        Debug.Log(string.Format("[Map] killed {0} at z={1:F0}: {2}/{3}, combo {4}, diamonds {5}",
            ai.mTemplate.key, ai.mSelfTrans.position.z, gm.KillAICountTotal, AICount, mComb, gm.GainDiamondCount));
        GameScene gs = gm.GetGameScene();
        // Stats and diamonds are counted even without a GameScene; only the UI and the haptic
        // feedback need one.
        if (gs)
        {
            gs.RefreshKillLayer(ai.VehicleType);
            gs.ShowCombKill(mComb);
            gm.TapticImpact(YHApplication.TapticImpactType.Heavy);
            gm.FlyDiamondByPos(ai.mSelfTrans, false);
        }
        Cars.Remove(ai);
        Destroy(ai.gameObject);
    }

    /// <summary>The skill was fired: that finishes the skill tutorial.</summary>
    public void OnSkillUsed()
    {
        GameScene gs = GameManager.getInstance().GetGameScene();
        if (gs && !TutorialHelper.GetTState())
        {
            gs.FinishTutorialT();
            GameManager.getInstance().TrackGuide(GameManager.eTrackGuideType.skillAttack);
        }
    }

    private void Update()
    {
        Car host = Host;
        GameScene gs = GameManager.getInstance().GetGameScene();
        if (!IsPlaying || !host || host.die || !gs) return;
        Vector3 p = host.mSelfTrans.position;
        gameProgress = Mathf.Clamp01(p.z / Length);

        // Steering more than 0.5 away from the x recorded at Play finishes the left-right
        // tutorial.
        if (!TutorialHelper.GetLRState() && Mathf.Abs(p.x - mPlayX) > 0.5f)
        {
            gs.FinishTutorialLR();
            GameManager.getInstance().TrackGuide(GameManager.eTrackGuideType.approachAttack);
        }

        for (int i = mMarks.Count - 1; i >= 0; i--)
        {
            Mark m = mMarks[i];
            // Each trap warns once, when the host comes within 40 units of it.
            if (m.type == "trap" && !m.warned && p.z > m.z - 40f)
            {
                m.warned = true;
                gs.ShowTutorialBoard("Trap");
            }
            // A mark is resolved once, on the first frame the host's z reaches it, and is then
            // removed whether or not the host was near it.
            if (p.z < m.z) continue;
            mMarks.RemoveAt(i);
            bool near = Mathf.Abs(p.x - m.x) < 2f;
            if (near && m.obj && m.type != "trap") Destroy(m.obj);
            if (m.type == "T")
            {
                // A T mark acts on position alone: if the skill tutorial is unfinished and the
                // host has a weapon, it resets the cooldown and shows the board.
                if (!TutorialHelper.GetTState() && host.TopWeaponHelper)
                {
                    gs.ClearSkillCD();
                    gs.ShowTutorialBoard("T");
                }
            }
            else if (m.type == "trap")
            {
                if (near)
                {
                    gs.ExecuteUrgentTask(UrgentTaskType.hitObstacle);
                    // TotalHP 1000 with TrapDamage 0.1 takes 100.
                    host.mCarBody.Hurt(host.TotalHP * TrapDamage, null);
                }
                // The trap tutorial finishes on passing a trap, whether the trap was hit or not.
                if (!TutorialHelper.GetTrapState())
                {
                    gs.FinishTutorialTrap();
                    GameManager.getInstance().TrackGuide(GameManager.eTrackGuideType.trap);
                }
            }
            else if (near && m.type == "boost") host.StartAccelerate(0, 1f);
            else if (near && m.type == "health") gs.AddHealth();
            else if (near && m.type == "skill") gs.ClearSkillCD();
        }

        if (p.z >= Length && !mCompleted && !host.die)
        {
            mCompleted = true;
            host.StopDrive(); // a sprint ends here, so its camera view cannot undo the finish shot
            Debug.Log("[Map] road completed");
            if (onGameCompleted != null) onGameCompleted();
        }
    }
}
