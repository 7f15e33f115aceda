using UnityEngine;

// 서버에서 파싱한 다운 벨류에 대한 정보 
public struct PerfectDownValueType 
{ 
    // 어느쪽으로 DOWN 처리할거냐? 

    public string m_DownValue ;
    /// <summary>
    /// m_HoldType and m_HoldingCoolTime stay text; parse before timing use.
    /// </summary>
    public string m_HoldType ;
    public string m_HoldingCoolTime;
}
