/*
 * Holds one aquarium fish record as strings with lowercase field names. Numeric-looking fields
 * such as costs, weight, clone counts and gold per hour must be parsed before arithmetic.
 */
using UnityEngine;

public struct AquaFishRecvInfo
{
       
        public string seq;
        public string ID;
        public string fishname;
        public string weight;
        public string clear_dt;
        public string base_cost;
        public string rarity;
        public string sell_cost;
        public string height;
        public string ex_cost;
        public string grade;
        public string max_clone_qty;
        public string curr_clone_qty;
        public string gold_per_hour;

}
