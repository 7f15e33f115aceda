using UnityEngine;

// 일일(서브) 퀘스트 아이콘의 퀘스트 정보 (MainQuestIconComp 의 일일 퀘스트 짝)
public class SubQuestIconComp : MonoBehaviour
{
	public string quest_id;
	public string quest_seq;
}
