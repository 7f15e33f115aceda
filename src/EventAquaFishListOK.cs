/*
 * EventAquaFishListOK wraps a list of EventAquaFishList rows beside category and res_id. Each row
 * pairs fish values (fish_id, height, grade, rarity, point, fishing_seq) with char_id and
 * char_lvl, all as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class EventAquaFishList {
    public EventAquaFishList() {
    }
    /// <summary>
    /// Held as text, so summing points across rows needs a parse for each row.
    /// </summary>
    public string point {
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
    public string fishing_seq {
        get;
        set;
    }
    public string grade {
        get;
        set;
    }
    public string char_lvl {
        get;
        set;
    }
    public string rarity {
        get;
        set;
    }
}
public class EventAquaFishListOK {
    public EventAquaFishListOK() {
    }
    public string category {
        get;
        set;
    }
    public List<EventAquaFishList> event_aqua_fish_list {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
