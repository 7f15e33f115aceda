/*
 * SuperRaidBaitListOK pairs category and res_id with a list of BaitList rows, each giving bait_id
 * and item_grade.
 */
using System.Collections.Generic;

public class BaitList {
  public BaitList() {
  }
  public string bait_id { get; set; }
  public string item_grade { get; set; }
}

public class SuperRaidBaitListOK {
  public SuperRaidBaitListOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public List<BaitList> bait_list { get; set; }
}
