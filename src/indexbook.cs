/*
 * Sets up the index book scene on start: it updates the menu button images, fills in the user
 * info, requests the book data and, when coming from the stage scene, also requests that stage's
 * fish collection. It then caches the home button and the two popups. Each frame, it turns the
 * home button back on when neither popup is active.
 */
using UnityEngine;

public class indexbook : MonoBehaviour
{
	private GameObject Obj_HomeButton;

	private GameObject Obj_FishList;

	private GameObject Obj_FishInfo;

	private void Start()
	{
		GameObject.Find("SceneManager").GetComponent<ChangeBtnImg>().SetIndexBookBtn();
		IndexBookBaseInfo component = base.GetComponent<IndexBookBaseInfo>();
		component.SetIndexBookUserInfo();
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendIndexBook();
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_stage")
		{
			packetSender.SendFishCollectionInStage(SharedObject2.GetInstance().m_IndexNum, "N", eScene.SCENE_INDEX_BOOK);
		}
		this.Obj_HomeButton = base.transform.FindChild("Camera/IndexAnchor/Panel_back/Panel_topright_btn/btn3").gameObject;
		this.Obj_FishList = base.transform.FindChild("Camera/IndexAnchor/PopupFishlist").gameObject;
		this.Obj_FishInfo = base.transform.FindChild("Camera/IndexAnchor/PopupFishInfo").gameObject;
	}

	private void Update()
	{
		if (!this.Obj_FishList.activeInHierarchy && !this.Obj_FishList.activeInHierarchy && !this.Obj_FishInfo.activeInHierarchy)
		{
			this.Obj_HomeButton.SetActive(true);
		}
	}
}
