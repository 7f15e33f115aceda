/*
 * RankingPrevOK pairs category and res_id with a list of BeforRankingData entries and a separate
 * MyRankingData holding just rank and rank_point.
 */
using System.Collections.Generic;

public class MyRankingData {
  public MyRankingData() {
  }
  public string rank { get; set; }
  public string rank_point { get; set; }
}

public class RankingPrevOK {
  public RankingPrevOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public List<BeforRankingData> ranking { get; set; }
  public MyRankingData my_rank { get; set; }
}
