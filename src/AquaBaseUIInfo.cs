using UnityEngine;

// 내 어항 화면에서 지금 보고 있는 어항
public class AquaBaseUIInfo : MonoBehaviour
{
	public string m_CurAuqSeq;
}
