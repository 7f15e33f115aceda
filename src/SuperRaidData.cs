/*
 * One super raid record in snake_case strings: owner and fish IDs, max and remaining HP, fish size
 * and grade, reward flag, region and stage, and remaining, limit and max seconds.
 */
using UnityEngine;

public struct SuperRaidData
{
    public string super_raid_seq;
    public string owner_id;
    public string fish_id;
    public string max_hp;
    public string remain_hp;
    public string height;
    public string weight;
    public string grade;
    public string rarity;
    public string factor;
    public string remain_sec;
    public string enable_reward_yn;
    public string region_id;
    public string stage_id;
    public string fish_Name;
    public string time_limit;
    public string max_sec;
    
}
