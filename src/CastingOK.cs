/*
 * Holds two cast results: CastingOK nests a CastingFishInfo under fish_info, and RaidCastingOK
 * nests a SuperRaidFishInfo under super_raid_fish_info. The two fish classes share names such as
 * fish_id, height, weight, rarity, grade, factor, time_limit and fish_class, but they are separate
 * types, so code that handles both needs its own mapping. All values are strings, and nested
 * objects stay null until assigned.
 */
using System.Runtime.Serialization.Json;

public class CastingFishInfo {
    public CastingFishInfo() {
    }
    public string hp {
        get;
        set;
    }
    public string weight {
        get;
        set;
    }
    public string base_cost {
        get;
        set;
    }
    public string fish_id {
        get;
        set;
    }
    public string rarity {
        get;
        set;
    }
    public string region_stage {
        get;
        set;
    }
    public string retry_cost {
        get;
        set;
    }
    public string fish_type {
        get;
        set;
    }
    public string sell_cost {
        get;
        set;
    }
    public string height {
        get;
        set;
    }
    public string ex_cost {
        get;
        set;
    }
    public string time_limit {
        get;
        set;
    }
    public string grade {
        get;
        set;
    }
    public string weather {
        get;
        set;
    }
    public string fishing_seq {
        get;
        set;
    }
    public string gold_per_hour {
        get;
        set;
    }
    public string factor {
        get;
        set;
    }
    /// <summary>
    /// Held as text like hp, so arithmetic between the two needs parsing: "120" minus "30" as
    /// numbers is 90, whereas joining the strings gives "12030".
    /// </summary>
    public string remain_hp {
        get;
        set;
    }
    public string init_seq {
        get;
        set;
    }
    public string fish_class {
        get;
        set;
    }
}
public class SuperRaidFishInfo {
    public SuperRaidFishInfo() {
    }
    public string super_raid_seq {
        get;
        set;
    }
    public string fish_id {
        get;
        set;
    }
    public string height {
        get;
        set;
    }
    public string weight {
        get;
        set;
    }
    public string rarity {
        get;
        set;
    }
    public string grade {
        get;
        set;
    }
    public string factor {
        get;
        set;
    }
    public string time_limit {
        get;
        set;
    }
    /// <summary>
    /// Appears only in the raid variant; CastingFishInfo has fish_type but no member of this name.
    /// </summary>
    public string casting_type {
        get;
        set;
    }
    public string fish_class {
        get;
        set;
    }
}
public class CastingOK {
    public CastingOK() {
    }
    public string category {
        get;
        set;
    }
    public CastingFishInfo fish_info {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
public class RaidCastingOK {
    public RaidCastingOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    /// <summary>
    /// Named differently from CastingOK.fish_info, so a serializer that maps by name reads the two
    /// roots from different keys.
    /// </summary>
    public SuperRaidFishInfo super_raid_fish_info {
        get;
        set;
    }
}
