/// <summary>
/// m_IsPackSend defaults to false, so new entries start as unsent.
/// </summary>
public struct PacketData
{
    //패킷 요청 메시지ID
    public string m_ReqID;
    //패킷 하고자 데이터
    public string m_PackData;
    //패킷을 보냈냐?
    public bool m_IsPackSend;
}
