/*
 * EventAquaCollectGoalListOK holds one GoalInfo summary and a list of EventAquaCollectGoalList
 * rows, plus category and res_id. GoalInfo keeps curr_cnt, goal_cnt and reward_point as strings.
 * Each row keeps its per-grade values in separate grade_s, grade_a, grade_b, grade_c and grade_ss
 * members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class GoalInfo {
    public GoalInfo() {
    }
    /// <summary>
    /// A progress check must parse both counts: curr_cnt "7" with goal_cnt "10" leaves 3 to go.
    /// </summary>
    public string curr_cnt {
        get;
        set;
    }
    public string goal_cnt {
        get;
        set;
    }
    public string reward_point {
        get;
        set;
    }
}
public class EventAquaCollectGoalList {
    public EventAquaCollectGoalList() {
    }
    public string grade_s {
        get;
        set;
    }
    public string height {
        get;
        set;
    }
    public string fish_id {
        get;
        set;
    }
    public string char_id {
        get;
        set;
    }
    public string fish_cnt {
        get;
        set;
    }
    public string grade_a {
        get;
        set;
    }
    public string grade_b {
        get;
        set;
    }
    public string grade_c {
        get;
        set;
    }
    public string grade_ss {
        get;
        set;
    }
}
public class EventAquaCollectGoalListOK {
    public EventAquaCollectGoalListOK() {
    }
    public string category {
        get;
        set;
    }
    public GoalInfo goal_info {
        get;
        set;
    }
    public List<EventAquaCollectGoalList> event_aqua_collect_goal_list {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
