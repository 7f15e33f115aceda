using System.Collections.Generic;

// 합성 정보 응답 (CTrans_Packet 의 합성 짝)
public class CSynth_Packet
{
    public string category;
    public string res_id;
    public CSynth_Info synth_info;
    public List< CSynth_Prob > synth_prob = new List< CSynth_Prob > ();
}
