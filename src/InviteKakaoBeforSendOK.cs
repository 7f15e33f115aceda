/// <summary>
/// Holds category, res_id, invitable and today_invite, each stored as a plain string.
/// </summary>
public class InviteKakaoBeforSendOK {
  public InviteKakaoBeforSendOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public string invitable { get; set; }
  public string today_invite { get; set; }
}
