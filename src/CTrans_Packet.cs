/*
 * Bundles one CTrans_Info, null until assigned, with a list of CTrans_Prob entries under two
 * string keys.
 */
using System.Collections.Generic;

public class CTrans_Packet
{
    public string category;
    public string res_id;
    public CTrans_Info trans_info;
    /// <summary>
    /// Starts as an empty list, so entries can be added without creating it first.
    /// </summary>
    public List< CTrans_Prob > trans_prob = new List< CTrans_Prob > ();
}
