/*
 * QuestCompleteOK carries category and res_id plus two level-up strings, lvl_up and prod_lvl_up,
 * which FishingDoneOK also declares.
 */
using System.Runtime.Serialization.Json;

public class QuestCompleteOK {
    public QuestCompleteOK() {
    }
    public string prod_lvl_up {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public string lvl_up {
        get;
        set;
    }
}
