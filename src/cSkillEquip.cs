// MyInfoManager 의 내 정보 패널: 기술 강화 응답은 cMyRoomPanel.SetSkillInfo 로 기술 레벨과 팝업을 갱신한다.
public class cSkillEquip : cMyRoomPanel
{
}
