/*
 * RankingOK holds category, res_id, a list of Ranking rows and one MyRank. MyRank has the same
 * members as Ranking except char_id, so code that renders both cannot read a character id from
 * MyRank.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class Ranking {
    public Ranking() {
    }
    /// <summary>
    /// Held as text, so ordering rows by rank needs parsed values; ordinally "10" comes before "2".
    /// </summary>
    public string rank {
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
    public string char_id {
        get;
        set;
    }
    public string cnt {
        get;
        set;
    }
    public string rarity {
        get;
        set;
    }
}
public class MyRank {
    public MyRank() {
    }
    public string rank {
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
    public string cnt {
        get;
        set;
    }
    public string rarity {
        get;
        set;
    }
}
public class RankingOK {
    public RankingOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public List<Ranking> ranking {
        get;
        set;
    }
    public MyRank my_rank {
        get;
        set;
    }
}
