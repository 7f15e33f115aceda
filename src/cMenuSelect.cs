/*
 * Handles a click on a room menu button: the clicked object's name picks a menu index to store in
 * the shared singleton and a request to send through the packet sender, which is item info for
 * category "0", "2" or "3", supply info, or the full coupon list. Afterwards the info manager's
 * popups are hidden if its old and new selected panels differ.
 */
using UnityEngine;
public class cMenuSelect : MonoBehaviour
{
    void OnClick()
    {
        //选择的这个UIImageButton的名称
        Debug.Log("name = "+name);
        cMyRoomPanel Info = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
        PacketSender kPacket = (GameObject.Find("SceneManager").transform.Find("PacketSender")).GetComponent<PacketSender>();
        if (name == "EquipNoSelect")
        {
            SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 0;
            kPacket.SendMyItemInfo("0", "Y", string.Empty);
        }
        else if (name == "UseItemNoSelect")
        {
            SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 3;
            kPacket.SendMyItemSupplyInfo("Y");
        }
        else if (name == "CostumeNoSelect")
        {
            SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 1;
            kPacket.SendMyItemInfo("2", "Y", string.Empty);
        }
        else if (name == "SkillNoSelect")
        {
            SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 2;
            kPacket.SendMyItemInfo("3", "Y", string.Empty);
        }
        else if (name == "CouponNoSelect")
        {
            SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 4;
            kPacket.SendCouponList("all");
        }
        // A name matching none of the five branches sends nothing and changes no index, but still
        // reaches this check.
        if (Info.eOldSelectPanel != Info.eNowSelectPanel)
        {
            Info.PopupsNoActive();
        }
    }
}
