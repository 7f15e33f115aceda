/*
 * Opens the fish detail popup when a fish in the index book list is clicked: it hides the list,
 * shows the info panel and sets the shared detail flag. Fish data comes from XmlDatabase by this
 * object's ID, and the rarity picks the star sprite plus, for rarities 4 and 5, a badge. An
 * uncollected fish in a hidden collection shows the same placeholder text in every field instead
 * of its data. It can start an asset bundle load of the fish, and it ends by requesting the fish's
 * top record from the server.
 */
using System;
using UnityEngine;

public class indexFishDetail : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}

	public indexFishDetail.Trigger trigger;

	private void OnClick()
	{
		// Convert.ToInt32 throws a FormatException for a non-numeric id, and this happens before
		// any UI change.
		cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(this.GetComponent<indexFishComp>().id));
		// Whether the collection currently shown (g_CollectionID) is a hidden one decides if an
		// uncollected fish is masked.
		bool flag = GameObject.Find("SceneManager").GetComponent<HidenCollectionTable>().IsHidenCollection(SharedObject2.GetInstance().g_CollectionID);
		GameObject.Find("IndexAnchor").transform.Find("PopupFishlist").gameObject.SetActive(false);
		GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").gameObject.SetActive(true);
		SharedObject2.GetInstance().g_IndexBookDetail = true;
		GameObject fishImageCube = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").transform.Find("PanelFishImage").transform.Find("Cube").gameObject;
		GameObject fishNameLabel = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").transform.Find("PanelFishImage").transform.Find("Label").gameObject;
		GameObject rarityStars = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().rarity;
		// Rarities 1 to 3 show stars only and hide the badge; 4 and 5 also show the badge with the
		// boss or raid sprite. Any other value leaves both sprites as the last fish shown left
		// them.
		int num = Convert.ToInt32(fishInfo.m_iRarity);
		GameObject rarityBadge = GameObject.Find("BackGround").transform.FindChild("Camera/IndexAnchor/PopupFishInfo/PanelFishImage/Sprite (icon_rarity)").gameObject;
		switch (num)
		{
		case 1:
			rarityStars.GetComponent<UISprite>().spriteName = "icon_star_one";
			rarityBadge.SetActive(false);
			break;
		case 2:
			rarityStars.GetComponent<UISprite>().spriteName = "icon_star_two";
			rarityBadge.SetActive(false);
			break;
		case 3:
			rarityStars.GetComponent<UISprite>().spriteName = "icon_star_three";
			rarityBadge.SetActive(false);
			break;
		case 4:
			rarityStars.GetComponent<UISprite>().spriteName = "icon_star_four";
			rarityBadge.SetActive(true);
			rarityBadge.GetComponent<UISprite>().spriteName = "Randing_icon_boss";
			break;
		case 5:
			rarityStars.GetComponent<UISprite>().spriteName = "icon_star_five";
			rarityBadge.SetActive(true);
			rarityBadge.GetComponent<UISprite>().spriteName = "Randing_icon_raid";
			break;
		}
		GameObject replace = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().place;
		GameObject replace2 = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().bait;
		GameObject replace3 = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().supply;
		GameObject replace4 = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().desc;
		// Masking needs both conditions, so a normal collection, or a collected value other than
		// "N", shows the real data.
		if (flag && this.GetComponent<indexFishComp>().collect == "N")
		{
			// All five fields use the same text table entry.
			replace.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
			replace2.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
			replace3.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
			fishNameLabel.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
			replace4.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
		}
		else
		{
			replace.GetComponent<UILabel>().text = fishInfo.liveStage;
			replace2.GetComponent<UILabel>().text = fishInfo.favoritebait;
			replace3.GetComponent<UILabel>().text = fishInfo.goldSuply;
			fishNameLabel.GetComponent<UILabel>().text = fishInfo.m_sKName;
			replace4.GetComponent<UILabel>().text = fishInfo.m_sDesc;
		}
		// When asset bundles are on, the collected flag and the file name are stored in
		// SharedObject2, and a load of the fish bundle by that file name is started.
		if (SharedObject2.GetInstance().m_IsAssetBundle)
		{
			SharedObject2.GetInstance().g_IndexBookDetailCollected = this.GetComponent<indexFishComp>().collect;
			SharedObject2.GetInstance().g_IndexBookDetailFishName = fishInfo.m_sFileName;
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fish", fishInfo.m_sFileName, -1, 0);
		}
		// The top-record request is sent on every click, whether or not the fish is masked.
		PacketSender component = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		component.SendCollectionTopRecord(this.GetComponent<indexFishComp>().id);
	}
}
