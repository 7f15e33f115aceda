/*
 * Handles server replies about item enchanting and the mailbox. Each reply is a JSON packet that
 * LitJson parses into a typed result, and the values go straight into scene objects found by name
 * or path. The enchant handlers fill the enchant popup from a cost preview and store the outcome
 * of an attempt in the SharedObject2 singleton. After an attempt they request fresh room data, and
 * after a failure they open an exchange prompt. The three mail handlers share one pattern: destroy
 * the MailUIGrid rows, instantiate one prefab row per kept list entry, attach MailComp data and
 * per-icon FastGetMailItem back-references, then tell the UIGrid to reposition.
 */
using UnityEngine;
using System.Collections;
using LitJson;

/// <summary>
/// as server send data , get attribute about get data
/// </summary>
public partial class PacketAnalyzer_fishing : MonoBehaviour {

	//enchant
	void RecvEnchantOk(string newpacket)
	{

		// GameObject.Find only returns active objects, so the enchant popup must still be open
		// when the success packet arrives. Its SetEnchantPopup runs before the progress popup is
		// switched on.
		EnchantInfo star = GameObject.Find ("popup_Enchant_Item").GetComponent <EnchantInfo> ();
		star.SetEnchantPopup ();

		//enchante progress popup
		GameObject.Find ("MyInfoUIPopup").transform.FindChild ("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Progress").gameObject.SetActive (true);

		// The result block holds the enchant level before and after the attempt, and the
		// comparison below decides success from the two.
		MyitemEnchantOK CatchItem = JsonMapper.ToObject<MyitemEnchantOK> (newpacket);

		// Each level is turned into text and parsed back to int. The int pair drives the
		// comparison, while the raw curr_ench_lvl is reused for the stored label.
		string enchantPrevLev = CatchItem.result.prev_ench_lvl.ToString ();
		string enchantCurLev = CatchItem.result.curr_ench_lvl.ToString ();

		int NPrevLev = System.Convert.ToInt32 (enchantPrevLev);
		int NCurLev = System.Convert.ToInt32 (enchantCurLev);

		GameObject.Find ("LoopSoundManager").GetComponent <SoundScript> ().ManagedPlaySound (6, true);

		// Success means the level strictly rose. For example, prev 3 and curr 4 set
		// m_ItemEnchantSuccess true, while prev 3 and curr 3, or a drop to 2, set it false.
		if (NPrevLev < NCurLev) {
				SharedObject2.GetInstance ().m_ItemEnchantSuccess = true;
		} else {
			SharedObject2.GetInstance ().m_ItemEnchantSuccess = false;
		}

		// Stored as display text with a leading plus, so curr_ench_lvl 4 becomes "+4".
		SharedObject2.GetInstance ().m_ItemCurInchantLev = "+" + CatchItem.result.curr_ench_lvl;

		// Set after the success flag and level text, so both are already filled whenever
		// m_EnchantStart is seen as true.
		SharedObject2.GetInstance ().m_EnchantStart = true;


		// One PacketSender serves two requests: first a refresh of the room's main info, then the
		// list request that matches the open menu tab.
		PacketSender mysend = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender> ();
		mysend.SendMainInfo (eScene.SCENE_MY_ROOM_INFO);
		
		// The cached item list and the equip grid's rows are cleared so the list request below
		// rebuilds them. Unity's Destroy takes effect at the end of the frame, so childCount stays
		// fixed while the loop walks every index.
		MyInfoRecvItemList.LMyInfoRecvItemList.Clear ();
		GameObject DestroyItem = GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel> ().EquipPanel.transform.FindChild ("UIGrid").gameObject;
		for (int i=0; i<DestroyItem.transform.childCount; i++) {
			Destroy (DestroyItem.transform.GetChild (i).gameObject);
		}

		// The open menu index picks which list to request again. Indexes 0, 1 and 2 send item
		// categories "0", "2" and "3" with "Y", 3 requests supplies and 4 requests all coupons.
		// Any other index sends no list request.
		switch (SharedObject2.GetInstance().m_MyRoomClickMenuIndex) {
		case 0:
			mysend.SendMyItemInfo ("0", "Y",string.Empty);
			break;			
		case 1:
			mysend.SendMyItemInfo ("2", "Y",string.Empty);
			break;
		case 2:
			mysend.SendMyItemInfo ("3", "Y",string.Empty);
			break;
		case 3:
			mysend.SendMyItemSupplyInfo ("Y");
			break;
		case 4:
			mysend.SendCouponList ("all");
			break;
		}
		



	}

	/// <summary>
	/// Maps the server's failure code to a prompt. The two shortage codes open the
	/// Popup_Ask_Exchange dialog with a localized question and record which shortage opened it in
	/// g_CurPopupType. Any other code opens no dialog, but the enchanting flag is still cleared and
	/// effect sound 15 still plays.
	/// </summary>
	void RecvEnchantFail(string newpacket){
		CodeFail CFail = JsonMapper.ToObject<CodeFail> (newpacket);
		string failID = CFail.code.ToString();
		string failMsg = string.Empty;

		PacketSender mysend = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender> ();

		switch (failID) {
		case "not_enough_gold":
			GameObject.Find ("Popup_Ask_Exchange").transform.FindChild ("Camera").gameObject.SetActive (true);
			GameObject Popup_GtoC_Gold = GameObject.Find ("Popup_Ask_Exchange").transform.FindChild ("Camera").FindChild ("Anchor").FindChild ("Panel_popupBuy1").FindChild ("LabelQuestion").gameObject;
			Popup_GtoC_Gold.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["90"].ToString();
			// Both shortage cases reuse the same dialog and question label, so this string is the
			// only record of which one opened it.
			SharedObject2.GetInstance().g_CurPopupType = "Gold";
			break;
		case "not_enough_enchant_coupon":
			GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera").gameObject.SetActive(true);
			GameObject Popup_GtoC_Coupon = GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("LabelQuestion").gameObject;
			Popup_GtoC_Coupon.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["92"].ToString();
			SharedObject2.GetInstance().g_CurPopupType = "Coupon";
				break;
		}

		// Reset after the switch so the enchanting flag is cleared for every failure code,
		// including codes that open no dialog.
		SharedObject2.GetInstance().m_ItemEnchanting = false;
		SceneManager.GetInstance ().PlayEffectSound (15);
	
	}

	/// <summary>
	/// Fills the enchant preview popup from the cost packet. This covers the current and next level
	/// labels, the gold and coupon cost, the user's coupon count and seven paired stat values. It
	/// also sets the item icon and grade background on both the before and after panels.
	/// </summary>
	void RecvEnchantCostOk(string newpacket)
	{

		EnchantCostOk CCostOk = JsonMapper.ToObject<EnchantCostOk> (newpacket);


		EnchantInfo info = GameObject.Find ("popup_Enchant_Item").GetComponent<EnchantInfo> ();

		// Both lists are cleared before refilling so repeated cost packets never append to old
		// stats. The seven values go into each list in the same order, so index i in
		// m_CurStateList and m_NextStateList names the same stat: 0 attack, 1 reel speed, 2
		// tension recovery, 3 critical, 4 gold, 5 exp, 6 time enhance.
		info.m_CurStateList.Clear ();
		info.m_NextStateList.Clear ();

		string enchantPrevLev = CCostOk.cost.curr_ench_lvl.ToString ();
		string enchantCurLev = CCostOk.cost.next_ench_lvl.ToString ();

		string ConsumeGold = CCostOk.cost.cost_gold.ToString ();
		string ConsumeCoupon = CCostOk.cost.cost_ench.ToString ();

		// The user's coupon count is kept as text in SharedObject2, not on the popup itself.
		SharedObject2.GetInstance ().g_CurMyEnchantCuponCnt = CCostOk.cost.user_ench.ToString ();


		info.m_CurStateList.Add (CCostOk.cost.curr_attack.ToString ());
		info.m_CurStateList.Add (CCostOk.cost.curr_reel_speed.ToString ());
		info.m_CurStateList.Add (CCostOk.cost.curr_tension_recovery.ToString ());
		info.m_CurStateList.Add (CCostOk.cost.curr_critical.ToString ());
		info.m_CurStateList.Add (CCostOk.cost.curr_gold_inc.ToString ());
		info.m_CurStateList.Add (CCostOk.cost.curr_exp_inc.ToString ());
		info.m_CurStateList.Add (CCostOk.cost.curr_time_enhance.ToString ());


		info.m_NextStateList.Add (CCostOk.cost.next_attack.ToString ());
		info.m_NextStateList.Add (CCostOk.cost.next_reel_speed.ToString ());
		info.m_NextStateList.Add (CCostOk.cost.next_tension_recovery.ToString ());
		info.m_NextStateList.Add (CCostOk.cost.next_critical.ToString ());
		info.m_NextStateList.Add (CCostOk.cost.next_gold_inc.ToString ());
		info.m_NextStateList.Add (CCostOk.cost.next_exp_inc.ToString ());
		info.m_NextStateList.Add (CCostOk.cost.next_time_enhance.ToString ());


		// SetItemState runs only after both lists hold all seven entries.
		info.SetItemState ();

		// Levels get a leading plus, so curr_ench_lvl 2 and next_ench_lvl 3 show "+2" and "+3".
		// Gold and coupon costs are shown as plain numbers.
		info.BeforeLv.GetComponent<UILabel>().text = "+" + enchantPrevLev;
		info.AfterLv.GetComponent<UILabel>().text = "+" + enchantCurLev;
		info.GoldNum.GetComponent<UILabel>().text = ConsumeGold;
		info.CashNum.GetComponent<UILabel>().text = ConsumeCoupon;

		// All seven slot sprites on both icons are hidden first. Only the slot chosen by category
		// below ends up visible, even if an earlier preview showed a different kind of item.
		info.ItemIcon.transform.Find ("ItemRod").gameObject.SetActive (false);
		info.ItemIcon.transform.Find ("ItemFloat").gameObject.SetActive (false);
		info.ItemIcon.transform.Find ("ItemHair").gameObject.SetActive (false);
		info.ItemIcon.transform.Find ("ItemUpper").gameObject.SetActive (false);
		info.ItemIcon.transform.Find ("ItemPants").gameObject.SetActive (false);
		info.ItemIcon.transform.Find ("ItemAccessory").gameObject.SetActive (false);
		info.ItemIcon.transform.Find ("ItemSkill").gameObject.SetActive (false);

		info.ItemIconNext.transform.Find ("ItemRod").gameObject.SetActive (false);
		info.ItemIconNext.transform.Find ("ItemFloat").gameObject.SetActive (false);
		info.ItemIconNext.transform.Find ("ItemHair").gameObject.SetActive (false);
		info.ItemIconNext.transform.Find ("ItemUpper").gameObject.SetActive (false);
		info.ItemIconNext.transform.Find ("ItemPants").gameObject.SetActive (false);
		info.ItemIconNext.transform.Find ("ItemAccessory").gameObject.SetActive (false);
		info.ItemIconNext.transform.Find ("ItemSkill").gameObject.SetActive (false);

		
		GameObject ItemIconChild = null;
		GameObject ItemIcon2Child = null;


		cMyRoomPanel mypanel = GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel> ();
		// Both panels get the same grade background and, further down, the same icon sprite. The
		// before and after icons therefore differ only in their level labels.
		UISprite GradeBgIcon = GameObject.Find ("popup_Enchant_Item").transform.FindChild ("Panel_Item/Sprite (bg)").GetComponent<UISprite> ();
		UISprite GradeBgIcon2 = GameObject.Find ("popup_Enchant_Item").transform.FindChild ("Panel_ItemAfter/Sprite (bg)").GetComponent<UISprite> ();
		
		GradeBgIcon.spriteName = SharedObject2.GetInstance ().SelectItemGradeBg;
		GradeBgIcon2.spriteName = SharedObject2.GetInstance ().SelectItemGradeBg;
		// The selected category string picks the slot: "0" rod, "4" float, "5" hair, "6" upper,
		// "7" pants, "8" accessory, and "9", "10" and "11" all the skill slot. The SetActive calls
		// after the switch need one of these cases to have matched.
		switch (mypanel.mSelectedCategory) {
				
		case "0":   //RG_ROD							
			ItemIconChild = info.ItemIcon.transform.Find ("ItemRod").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemRod").gameObject;
			break;
				
		case "4":   //RG_FLOAT						
			ItemIconChild = info.ItemIcon.transform.Find ("ItemFloat").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemFloat").gameObject;
			break;
				
		case "5" :      //RG_HAIR					
			ItemIconChild = info.ItemIcon.transform.Find ("ItemHair").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemHair").gameObject;
			break;
				
		case "6":       //RG_UPPER				
			ItemIconChild = info.ItemIcon.transform.Find ("ItemUpper").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemUpper").gameObject;
			break;
				
		case "7":       //RG_PANTS				
			ItemIconChild = info.ItemIcon.transform.Find ("ItemPants").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemPants").gameObject;
			break;
				
		case "8":       //RG_ACCESSORY			
			ItemIconChild = info.ItemIcon.transform.Find ("ItemAccessory").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemAccessory").gameObject;
			break;
				
		case "9":       //RG_SKILL				
			ItemIconChild = info.ItemIcon.transform.Find ("ItemSkill").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemSkill").gameObject;
			break;

		case "10":       //RG_SKILL				
			ItemIconChild = info.ItemIcon.transform.Find ("ItemSkill").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemSkill").gameObject;
			break;

		case "11":       //RG_SKILL				
			ItemIconChild = info.ItemIcon.transform.Find ("ItemSkill").gameObject;				
			ItemIcon2Child = info.ItemIconNext.transform.Find ("ItemSkill").gameObject;
			break;
		}
		ItemIconChild.SetActive(true);
		ItemIcon2Child.SetActive(true);
		ItemIconChild.GetComponent<UISprite> ().spriteName = SharedObject2.GetInstance().SelectMyItemIcon;
		ItemIcon2Child.GetComponent<UISprite> ().spriteName = SharedObject2.GetInstance().SelectMyItemIcon;


		//강화투토리얼  시작
		if(SharedObject2.GetInstance().g_MyRoomEnchantTutorial )
		{
			// The tutorial advances only when both the enchant tutorial flag and its Enchant5 step
			// flag are set. The Enchant5 marker is hidden and the tutorial text box is opened.
			if( SharedObject2.GetInstance().g_MyRoomTutorialEnchant5 )
			{
				GameObject.Find("Tutorial").transform.FindChild ("Camera/Anchor/Item_Enchant/Enchant5").gameObject.SetActive(false);
				GameObject TutorialTextBoxPopup= GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
				TutorialTextBoxPopup.SetActive(true);
				
				// The alarm popup and its three children are hidden only when an active "Ingame"
				// object exists in the scene.
				if(GameObject.Find("Ingame"))	{
					GameObject.Find("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
				}
				
				// Tutorial "57" is written into the tip label, which is reached by walking
				// Anchor/TutorialTip/Panel_Tip/Label_tip under the text box camera.
				GlobalFunc.ShowTutorial("57",TutorialTextBoxPopup.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
			}
		}
	}

	//mail
	void RecvMailNoteListOK(string newpacket)
	{
		// Rebuilds the note tab from mail_note_list. It shows the empty-mailbox background for an
		// empty list and sets a NoteCount badge equal to the number of unread notes.
		MailNoteListOK MailCL = JsonMapper.ToObject<MailNoteListOK>(newpacket);
		GameObject MailGridList = GameObject.Find("MailUIGrid");
		
		// Destroy is deferred to the end of the frame, so the old rows still count in childCount
		// and every index is visited.
		for(int i=0;i<MailGridList.transform.childCount;i++){
			Destroy(MailGridList.transform.GetChild(i).gameObject);
		}
		MailGridList.SetActive (false);
		MailGridList.SetActive (true);
		
		// Both badges start hidden. GiftCount stays hidden on this tab, and NoteCount is shown
		// again below only if unread notes exist.
		GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().GiftCount.SetActive (false);
		GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().NoteCount.SetActive (false);
		
		// Counts rows whose read_yn is "N". For example, three notes flagged N, Y, N leave it at
		// 2, and the badge shows "2".
		int NCountRemove=0;
		
		// The empty-mailbox background is shown for an empty list and hidden otherwise.
		if(MailCL.mail_note_list.Count<=0)
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Sprite (Mail_bg_nomailinfo)").gameObject.SetActive(true);
		}
		else
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Sprite (Mail_bg_nomailinfo)").gameObject.SetActive(false);
		}
			
		for(int i=0;i<MailCL.mail_note_list.Count;i++){
			GameObject newmail =(GameObject) Instantiate(Resources.Load("2D/Prefebs/mailbox_mail"));
			newmail.transform.parent = MailGridList.transform;
			newmail.transform.localScale = new Vector3(1f,1f,1f);
			newmail.transform.localPosition = new Vector3(0f,0f,0f);
			// The row is named after note_seq, and MailComp stores the same seq with the sender id
			// and contents, so each row carries its own data.
			newmail.name = MailCL.mail_note_list[i].note_seq;
			
			newmail.AddComponent <MailComp>();
			newmail.GetComponent <MailComp>().seq = MailCL.mail_note_list[i].note_seq;
			newmail.GetComponent <MailComp>().ID = MailCL.mail_note_list[i].fr_char_id;
			newmail.GetComponent <MailComp>().contents = MailCL.mail_note_list[i].contents;
			
			newmail.transform.Find ("Label_id").gameObject.GetComponent<UILabel>().text = MailCL.mail_note_list[i].fr_char_id;
			newmail.transform.Find ("Label_text").gameObject.GetComponent<UILabel>().text = MailCL.mail_note_list[i].contents;
			newmail.transform.FindChild ("Label_date").gameObject.GetComponent<UILabel>().text = MailCL.mail_note_list[i].send_date.ToString();
			
			// Only an exact "N" counts as unread. Any other value, including lowercase or empty,
			// shows the row as read and leaves the counter unchanged.
			if(MailCL.mail_note_list[i].read_yn =="N")
			{
				newmail.transform.Find ("Sprite (bg_newmail)").gameObject.SetActive (true);
				NCountRemove++;
			}
			else
			{
				newmail.transform.Find ("Sprite (bg_newmail)").gameObject.SetActive (false);
			}
			
		}
		
		if(NCountRemove>0)
		{
			GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().NoteCount.SetActive (true);
			GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().NoteCount.transform.Find ("Label").gameObject.GetComponent<UILabel>().text = NCountRemove.ToString();
		}
		else
		{
			GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().NoteCount.SetActive (false);
		}
		
		// Setting repositionNow makes the NGUI UIGrid lay out the newly parented rows.
		MailGridList.GetComponent<UIGrid>().repositionNow =true;
	}
	
	/// <summary>
	/// Rebuilds the gift tab from mail_gift_list. The GiftCount badge shows the total number of
	/// gifts, and each row gets a label and icon chosen by the attachment type.
	/// </summary>
	void RecvMailGiftListOK(string newpacket)
	{
		MailGiftListOK MailGL = JsonMapper.ToObject<MailGiftListOK>(newpacket);
		// Localized string table. Keys "65" and "66" supply the label text for gold and cash gifts
		// below.
		Hashtable Mail = CConvertKorean.KoreaHashTable;		


		GameObject MailGridList = GameObject.Find("MailUIGrid");
		for(int i=0;i<MailGridList.transform.childCount;i++){
			Destroy(MailGridList.transform.GetChild(i).gameObject);
		}
		MailGridList.SetActive (false);
		MailGridList.SetActive (true);
		
		GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().GiftCount.SetActive (false);
		GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().NoteCount.SetActive (false);

		// Unlike the note tab, this badge counts every gift rather than unread ones, so 4 gifts
		// show "4".
		if(MailGL.mail_gift_list.Count>0)
		{
			GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().GiftCount.SetActive (true);
			GameObject.Find ("MailBoxObj").GetComponent<MailBoxObj> ().GiftCount.transform.Find ("Label").gameObject.GetComponent<UILabel>().text = MailGL.mail_gift_list.Count.ToString();
		}
		
		// An empty list also hides Camera/Panel_Load. When gifts are present, that panel is left
		// as it was.
		if(MailGL.mail_gift_list.Count<=0)
		{			
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Sprite (Mail_bg_nomailinfo)").gameObject.SetActive(true);
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Panel_Load").gameObject.SetActive(false);
			
		}
		else
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Sprite (Mail_bg_nomailinfo)").gameObject.SetActive(false);
		}
		
		for(int i=0;i<MailGL.mail_gift_list.Count;i++){
			
			GameObject newmail =(GameObject) Instantiate(Resources.Load("2D/Prefebs/mailbox_gift"));
			newmail.transform.parent = MailGridList.transform;
			newmail.transform.localScale = new Vector3(1f,1f,1f);
			newmail.transform.localPosition = new Vector3(0f,0f,0f);
			// The row name and MailComp.seq both take gift_seq.
			newmail.name = MailGL.mail_gift_list[i].gift_seq;
			
			newmail.AddComponent <MailComp>();
			
			
			newmail.GetComponent <MailComp>().seq = MailGL.mail_gift_list[i].gift_seq;
			
			
			// Each of the ten icon children gets a FastGetMailItem, and its m_MailParent is set to
			// the row so every icon component can reach its row.
			newmail.transform.FindChild("ItemAccessory").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemBait").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemCoupon").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemFishinggut").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemFloat").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemGbait").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemHair").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemPants").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemRod").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("ItemUpper").gameObject.AddComponent <FastGetMailItem>();
			
			newmail.transform.FindChild("ItemAccessory").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemBait").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemCoupon").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemFishinggut").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemFloat").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemGbait").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemHair").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemPants").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemRod").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("ItemUpper").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			

			
			// Coupon, item and supply gifts all show "name X qty" and let GlobalFunc.SetIcon
			// choose the icon from attach_id. Gold and cash have no name, so they use localized
			// text and the ItemCoupon slot with a fixed sprite; gold qty 500 reads "<text 65> X
			// 500". Any other attach_type leaves Label_id and the icons as the prefab had them.
			switch(MailGL.mail_gift_list[i].attach_type )
			{
			case "coupon":
				//coupon
				newmail.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = MailGL.mail_gift_list[i].attach_nm.ToString() +" X "+ MailGL.mail_gift_list[i].attach_qty.ToString();
				GlobalFunc.SetIcon(newmail,MailGL.mail_gift_list[i].attach_id, "0");
				break;
				
				
			case "item":
				//item
				newmail.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = MailGL.mail_gift_list[i].attach_nm.ToString() +" X "+ MailGL.mail_gift_list[i].attach_qty.ToString();
				GlobalFunc.SetIcon(newmail,MailGL.mail_gift_list[i].attach_id, "0");
				break;
				
				
			case "supply":
				//supply				
				newmail.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = MailGL.mail_gift_list[i].attach_nm.ToString() +" X "+ MailGL.mail_gift_list[i].attach_qty.ToString();
				GlobalFunc.SetIcon(newmail,MailGL.mail_gift_list[i].attach_id, "0");
				break;
				
			case "gold":
				//gold				
				newmail.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = Mail["65"].ToString() +" X "+ MailGL.mail_gift_list[i].attach_qty.ToString();
				newmail.transform.FindChild("ItemCoupon").gameObject.SetActive(true);
				newmail.transform.FindChild("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = "itemicon_gold";
				break;
				
				
			case "cash":
				//cash				
				newmail.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = Mail["66"].ToString() +" X "+ MailGL.mail_gift_list[i].attach_qty.ToString();
				newmail.transform.FindChild("ItemCoupon").gameObject.SetActive(true);
				newmail.transform.FindChild("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = "itemicon_cash";
				break;
			}
			
			newmail.transform.Find ("Label_text").gameObject.GetComponent<UILabel>().text = MailGL.mail_gift_list[i].contents;
			
			
		}

		// ResetGrid runs on the grid before repositionNow is set.
		SharedObject2.GetInstance().ResetGrid(MailGridList);
		MailGridList.GetComponent<UIGrid>().repositionNow =true;
	}
	
	/// <summary>
	/// Rebuilds the grid from mail_list on the mailbox_mail prefab and skips mail whose accept_yn
	/// is "Y". Each row tracks its mail seq in MailComp and its attachment in MailItemComp. No
	/// badge or empty background is touched here.
	/// </summary>
	void RecvMailListOk(string newpacket)
	{
		MailListOK MailMove = JsonMapper.ToObject<MailListOK>(newpacket);

		GameObject MailGridList = GameObject.Find("MailUIGrid");
		
		for(int i=0;i<MailGridList.transform.childCount;i++){
			Destroy(MailGridList.transform.GetChild(i).gameObject);
		}
		MailGridList.SetActive (false);
		MailGridList.SetActive (true);

		for(int i=0;i<MailMove.mail_list.Count;i++){

			
			string sMailseq = MailMove.mail_list[i].mail_seq.ToString();
			
			string sReadYn = MailMove.mail_list[i].read_yn.ToString();
			string sAccept_yn = MailMove.mail_list[i].accept_yn.ToString();
			string sAttach_item_seq = MailMove.mail_list[i].attach_item_seq.ToString();
			string sAttach_item_id = MailMove.mail_list[i].attach_item_id.ToString();
			string sAttach_supply_id = MailMove.mail_list[i].attach_supply_id.ToString();
			string sEnch_lvl = MailMove.mail_list[i].enchant_lvl.ToString();
			string sAttach_gold = MailMove.mail_list[i].attach_gold.ToString();
			string sAttach_cash = MailMove.mail_list[i].attach_cash.ToString();
			string sAttach_coupon_id = MailMove.mail_list[i].attach_coupon_id.ToString();
			string sReq_gold = MailMove.mail_list[i].req_gold.ToString();
			
			// Accepted mail gets no row at all, so a list of five with two accepted yields three
			// rows.
			if (sAccept_yn == "Y")
			{
				continue;
			}
			
			
			GameObject newmail =(GameObject) Instantiate(Resources.Load("2D/Prefebs/mailbox_mail"));
			newmail.transform.parent = MailGridList.transform;
			newmail.transform.localScale = new Vector3(1f,1f,1f);
			newmail.transform.localPosition = new Vector3(0f,0f,0f);
			
			string IDCheck = MailMove.mail_list[i].fr_char_id.ToString();
			
			newmail.AddComponent <MailComp>();
			newmail.AddComponent <MailItemComp>();
			
			
			// These children use underscore names such as "Item_Rod", unlike the gift rows'
			// "ItemRod", and this set also includes Item_Skill.
			newmail.transform.FindChild("Item_Accessory").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Bait").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Coupon").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Fishinggut").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Float").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Gbait").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Hair").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Pants").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Rod").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Skill").gameObject.AddComponent <FastGetMailItem>();
			newmail.transform.FindChild("Item_Upper").gameObject.AddComponent <FastGetMailItem>();
			
			// SetIcon runs once with the attached item id and once with the supply id, before the
			// coupon slot is set below.
			SetIcon(newmail,sAttach_item_id);
			SetIcon(newmail,sAttach_supply_id);
			
			// MailComp keeps the mail seq, while MailItemComp keeps the attached item seq, item id
			// and coupon id, so the row and its attachment are tracked separately.
			newmail.GetComponent <MailComp>().seq = sMailseq;
			newmail.GetComponent <MailItemComp>().seq = sAttach_item_seq;
			newmail.GetComponent <MailItemComp>().itemID = sAttach_item_id;
			newmail.GetComponent <MailItemComp>().m_CuponID = sAttach_coupon_id;
			
			newmail.transform.FindChild("Item_Accessory").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Bait").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Coupon").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Fishinggut").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Float").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Gbait").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Hair").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Pants").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Rod").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Skill").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			newmail.transform.FindChild("Item_Upper").gameObject.GetComponent<FastGetMailItem>().m_MailParent = newmail;
			
			// A non-empty coupon id shows Item_Coupon and uses the id itself as the sprite name.
			// An empty id hides that slot.
			if (sAttach_coupon_id != string.Empty)
			{
				newmail.transform.FindChild("Item_Coupon").gameObject.SetActive(true);
				newmail.transform.FindChild("Item_Coupon").GetComponent <UISprite>().spriteName = sAttach_coupon_id;

			}
			else
			{
				newmail.transform.FindChild("Item_Coupon").gameObject.SetActive(false);
			}
			
			//id
			if(IDCheck =="REWARD@@SYSTEM")
			{
				IDCheck = "NPOP";
			}
			MailComp MyMailComp = newmail.GetComponent <MailComp>();
			string HaveIDCheck = IDCheck;
			newmail.transform.Find ("Label_id").gameObject.GetComponent<UILabel>().text =HaveIDCheck;
			MyMailComp.ID =HaveIDCheck;
			
			//contents
			MailComp MailTitle = newmail.GetComponent <MailComp>();
			// The title, not the mail body, fills Label_text here and is stored in MailComp.Title.
			string HaveTitle =MailMove.mail_list[i].title.ToString();
			newmail.transform.Find ("Label_text").gameObject.GetComponent<UILabel>().text = HaveTitle;
			MailTitle.Title =HaveTitle;

		}
		
		// Unlike the gift tab, no ResetGrid call comes before the reposition.
		MailGridList.GetComponent<UIGrid>().repositionNow =true;
		
	}
	
	
}
