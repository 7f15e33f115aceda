/// <summary>
/// Holds apple_req_yn alongside category and res_id, all three kept as strings.
/// </summary>
public class ServerPropertyOK {
  public ServerPropertyOK() {
  }
  public string apple_req_yn { get; set; }
  public string category { get; set; }
  public string res_id { get; set; }
}
