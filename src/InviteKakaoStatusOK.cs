/*
 * Pairs category and res_id with a list of InviteRewardItem entries and a current_cnt string.
 */
using System.Collections.Generic;

public class InviteKakaoStatusOK {
  public InviteKakaoStatusOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public List<InviteRewardItem> invite_rewards { get; set; }
  public string current_cnt { get; set; }
}
