/// <summary>
/// Holds category, res_id and a kakao_message text, each a settable string.
/// </summary>
public class SendGiftToFriendOK {
  public SendGiftToFriendOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public string kakao_message { get; set; }
}
