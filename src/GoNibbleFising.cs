/*
 * On click, starts fishing on a nibble alert's stage: parses the shared region and stage IDs,
 * stores them as the selected map and stage, sets auto-needle flags and sends a casting packet.
 */
using UnityEngine;

public class GoNibbleFising : MonoBehaviour 

{
    void OnClick()
    {
        // Convert.ToInt32 turns a null string into 0 and throws on non-numeric text.
        int nStageID = System.Convert.ToInt32(SharedObject2.GetInstance().g_NibbleStageID);
        int nRegionID = System.Convert.ToInt32(SharedObject2.GetInstance().g_NibbleRegionID);
        SharedObject2.GetInstance().g_IsNibbleFising = true;
        // The game scene opens on the alert's own region and stage.
        GameDataObject.GetInstance().m_iMapID = nRegionID;
        GameDataObject.GetInstance().m_iSelectedStage = nStageID;
        SharedObject2.GetInstance().AutoNeedleFighting = true;

        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        packetSender.SendCasting(false, nRegionID, nStageID, eScene.SCENE_CASTING_OK, 3);

        SharedObject2.GetInstance().AutoNeedle = true;
    }
}
