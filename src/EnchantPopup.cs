/*
 * Handles a click that picks an item to enchant. It records the item's grade background, asks the
 * server for the enchant cost of the selected item and switches the shared flags to item mode.
 */
using UnityEngine;

public class EnchantPopup : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease
    }

    public Trigger trigger;

    void OnClick()
    {
        SharedObject2.GetInstance().SelectItemGradeBg = this.transform.parent.FindChild("Myinfo_itemblock_equip/SlicedSprite (bg_itemspace)").GetComponent<UISprite>().spriteName;

        //서버에게 강화목록을 바라는 패킷을 보냄.
        PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        pSender.SendEnchantCost(SharedObject2.GetInstance().SelectItemSeq);

        // EnchantGo reads these flags to take the item path.
        SharedObject2.GetInstance().m_ClickItemEnchant = true;
        SharedObject2.GetInstance().m_ClickSkillEnchant = false;

        //3.7.5(16-02-29) 시안 - 강화창 간소화 처리
        if (SharedObject2.GetInstance().g_MyRoomEnchantYN)
        {
            SharedObject2.GetInstance().g_MyRoomEnchantTutorial = true;
        }
    }
}
