/// <summary>
/// Synthesis result; success_yn is "Y" on success.
/// </summary>
public class CSynth_Result
{
    public string category;
    public string res_id;
    public string success_yn;
}
