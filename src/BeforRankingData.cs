/// <summary>
/// One ranking row; rank, char_id, level, points and friend_flag are all strings.
/// </summary>
public class BeforRankingData {
  public BeforRankingData() {
  }
  public string rank { get; set; }
  public string char_id { get; set; }
  public string char_lvl { get; set; }
  public string rank_point { get; set; }
  public string friend_flag { get; set; }
}
