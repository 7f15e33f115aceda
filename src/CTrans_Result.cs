/// <summary>
/// String-only record that repeats the category and res_id fields of CTrans_Packet and adds
/// trans_result beside item fields.
/// </summary>
public class CTrans_Result
{
    public string category;
    public string res_id;
    public string trans_result;
    public string issue_seq;
    public string item_id;
    public string item_nm;
    public string item_grade;
}
