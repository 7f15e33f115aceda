/*
 * Shows the attendance reward board. Set records the level and the stamp count, and SetObject
 * caches the panel's child widgets and item atlases. ReadDocumentDataWithLevel then fills ten
 * reward slots from the attend_gift and item_master tables and stamps the earned ones. Setting
 * popupState to 1 starts a frame-driven sequence in Update that shows timed basic popups, each
 * time waiting until the player closes the shared Popup_Basic camera. When the sequence reaches
 * its last state, isDone becomes true, and only then does ClickExitButton report the main menu
 * scene through PacketSender and destroy the panel.
 */
using UnityEngine;
using System.Collections;

public class csPanel_Attendance : MonoBehaviour {	
	
	/// <summary>
	/// This is the number of reward slots. It sizes every per-slot array, sets how many consecutive
	/// attend_gift rows a level takes, and is the stamp count at which a level counts as complete.
	/// </summary>
	const int ITEM_NUM = 10;
	/// <summary>
	/// This key is matched against column 0 of attend_gift. The value "0" selects the comeback
	/// layout; any other value is built into the level sprite names.
	/// </summary>
	string attendanceLevel = "1";
	/// <summary>
	/// The number of stamped slots, parsed from the step passed to Set; the first this many slots
	/// get a stamp.
	/// </summary>
	int attendanceCount;
	
	/// <summary>
	/// The step of the Update sequence: 0 stays idle until Set, 1 to 3 drive the popups, and 4
	/// marks the sequence as done.
	/// </summary>
	int popupState;
	float checkTime;
	/// <summary>
	/// Any value other than "M" reads the female reward column.
	/// </summary>
	string sex = "M";
	
	bool isDone;
	
	private GameObject[] obj_item = new GameObject[ITEM_NUM];
	
	UILabel label_nextLevelNoti;
	UISprite spr_AttendanceBg;
	UISprite spr_AttendanceLevelNum;
	UISprite spr_AttendanceMission;
	
	UISprite[] sprite_item = new UISprite[ITEM_NUM];
	UISprite[] sprite_itemBg = new UISprite[ITEM_NUM];
	UILabel[] label_itemName = new UILabel[ITEM_NUM];
	UILabel[] label_itemQty = new UILabel[ITEM_NUM];
	
	UIAtlas atlas_Accessory;
	UIAtlas atlas_Bait;
	UIAtlas atlas_Fishinggut;
	UIAtlas atlas_Float;
	UIAtlas atlas_Gbait;
	UIAtlas atlas_Hair;
	UIAtlas atlas_Pants;
	UIAtlas atlas_Rod;
	UIAtlas atlas_Upper;
	UIAtlas atlas_Etc;
	
	GameObject prefab_stamp;
	
	void Update(){
		
		// State 1 waits 2.5 seconds after Set, then shows the first popup.
		if(popupState == 1){
			
			checkTime += Time.deltaTime;
			if(checkTime > 2.5f){
				
				this.showBasicPopup(CConvertKorean.KoreaHashTable["163"].ToString());
				
				popupState = 2;
				checkTime = 0f;
				Debug.Log("popupState : " + popupState);
			}
			
		}else if(popupState == 2){
			
			// checkTime only advances while the popup camera is inactive, so the 0.8 second pause
			// starts after the player closes the previous popup.
			if(!GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.activeSelf)
			{
				checkTime += Time.deltaTime;
				if(checkTime > 0.8f){
					
					// A full board, where the count equals ITEM_NUM, gets a level-complete popup.
					// Level "3" uses a different text entry from every other level.
					if(attendanceCount == ITEM_NUM){
						
						if(attendanceLevel == "3"){
							
							this.showBasicPopup(CConvertKorean.KoreaHashTable["165"].ToString());
							
							popupState = 3;
							checkTime = 0f;
							Debug.Log("popupState : " + popupState);
							
						}else{
						
							this.showBasicPopup(CConvertKorean.KoreaHashTable["164"].ToString());
							
							popupState = 3;
							checkTime = 0f;
							Debug.Log("popupState : " + popupState);
						}
						
					}else{
						// With the board not full, the third step is skipped and the sequence goes
						// straight to done.
						popupState = 4;
						checkTime = 0f;
						Debug.Log("popupState : " + popupState);
					}
				}
			}
			
		}else if(popupState == 3){
			
			if(!GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.activeSelf)
			{
				checkTime += Time.deltaTime;
				if(checkTime > 0.5f){
					popupState = 4;
					checkTime = 0f;
					Debug.Log("popupState : " + popupState);
				}
			}		
			
		}else if(popupState == 4){
			// isDone is what unlocks ClickExitButton.
			isDone = true;
		}
	}

	//기본 팝업
	void showBasicPopup(string tStr){
		// Writes the text into the shared popup and activates its camera; Update later polls that
		// same camera's activeSelf to learn when it was closed.
		GameObject obj_basicPopup = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
		obj_basicPopup.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = tStr;
		obj_basicPopup.SetActive(true);
	}
	
	/// <summary>
	/// This must run before ReadDocumentDataWithLevel, which writes into the arrays and atlases
	/// cached here.
	/// </summary>
	public void SetObject(){
		sex = SharedObject2.GetInstance().CharacterGender;
		
		Transform tParent = this.transform;
		Transform trans_element = tParent.FindChild("Panel_Attendance_Element");
		label_nextLevelNoti = trans_element.FindChild("Label_Next_Level_Noti").GetComponent<UILabel>();
		spr_AttendanceBg = trans_element.FindChild("Sprite_Attendance_bg").GetComponent<UISprite>();
		spr_AttendanceLevelNum = trans_element.FindChild("Sprite_Attendance_lvnum").GetComponent<UISprite>();
		spr_AttendanceMission = trans_element.FindChild("Sprite_Attendance_mission").GetComponent<UISprite>();
		
		for(int i=0; i<ITEM_NUM; i++){
			
			// Slot children are numbered from 1, so index i uses Panel_Item_(i+1); for example,
			// i=0 gives Panel_Item_1.
			this.obj_item[i] = this.transform.FindChild("Panel_Item_" + (i + 1)).gameObject;
			this.sprite_item[i] = this.obj_item[i].transform.FindChild("Item_Box/ItemIcon").GetComponent<UISprite>();
			this.sprite_itemBg[i] = this.obj_item[i].transform.FindChild("Item_Box/Sprite (itembox_normal)").GetComponent<UISprite>();
			this.label_itemName[i] = this.obj_item[i].transform.FindChild("Item_Box/Label_Name").GetComponent<UILabel>();
			this.label_itemQty[i] = this.obj_item[i].transform.FindChild("Item_Box/Label_QTY").GetComponent<UILabel>();
			
			// Every box is reset to the normal frame, so a slot whose rank matches no case later
			// keeps this frame.
			sprite_itemBg[i].spriteName = "itembox_normal";
		}
		
		prefab_stamp = (GameObject)Resources.Load("2D/Prefebs/Panel_Attendance_Stamp");
		
		// The item atlases are taken from template sprites under DontDelete, one per item
		// category.
		atlas_Accessory = tParent.FindChild("DontDelete/ItemAccessory").GetComponent<UISprite>().atlas;
		atlas_Bait = tParent.FindChild("DontDelete/ItemBait").GetComponent<UISprite>().atlas;
		atlas_Fishinggut = tParent.FindChild("DontDelete/ItemFishinggut").GetComponent<UISprite>().atlas;
		atlas_Float = tParent.FindChild("DontDelete/ItemFloat").GetComponent<UISprite>().atlas;
		atlas_Gbait = tParent.FindChild("DontDelete/ItemGbait").GetComponent<UISprite>().atlas;
		atlas_Hair = tParent.FindChild("DontDelete/ItemHair").GetComponent<UISprite>().atlas;
		atlas_Pants = tParent.FindChild("DontDelete/ItemPants").GetComponent<UISprite>().atlas;
		atlas_Rod = tParent.FindChild("DontDelete/ItemRod").GetComponent<UISprite>().atlas;
		atlas_Upper = tParent.FindChild("DontDelete/ItemUpper").GetComponent<UISprite>().atlas;
		atlas_Etc = tParent.FindChild("DontDelete/ItemEtc").GetComponent<UISprite>().atlas;
	}
	
	/// <summary>
	/// tStep must be an integer string, or int.Parse throws. The order matters: widgets are cached,
	/// then filled, and only then does the popup sequence start.
	/// </summary>
	public void Set(string tLevel, string tStep){
		
		attendanceLevel = tLevel;
		attendanceCount = int.Parse(tStep);
		
		SetObject();
		
		ReadDocumentDataWithLevel();
		
		popupState = 1;
	}
	
	/// <summary>
	/// Clicks are ignored until Update reaches state 4, so the panel cannot be closed during the
	/// popup sequence.
	/// </summary>
	public void ClickExitButton(){
		if(isDone){
			PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			sender.SendMainSceneInfo(eScene.SCENE_MAIN_MENU);
			Destroy(this.gameObject);
		}
	}
	
	void ReadDocumentDataWithLevel(){
		
		TextAsset texAsset_attendance = GLOBAL.GetBundleDocumentsData("attend_gift");//csPanel_Attendance.cs-0
		CSVReader reader_attendance = new CSVReader();
		reader_attendance.parse(texAsset_attendance, false);
		
		TextAsset texAsset_itemMaster = GLOBAL.GetBundleDocumentsData("item_master");//csPanel_Attendance.cs-1
		CSVReader reader_itemMaster = new CSVReader();
		reader_itemMaster.parse(texAsset_itemMaster, false);
		
		Hashtable ht = CConvertKorean.KoreaHashTable;
		
		string str_attendanceItem;
		string str_itemType;
		
		string str_itemRank;
		string str_itemRow;
		
		int tIndex;
		int tCnt = 0;
		// Row 0 is skipped as a header. The first row whose column 0 equals the level starts a
		// block of ITEM_NUM consecutive rows, one per slot in order; for example, a match at row
		// 11 means rows 11 to 20 fill slots 0 to 9.
		for(int i=0; i<reader_attendance.row; i++){
			if(i == 0){continue;}
			if(reader_attendance.get_row_array(i)[0] == attendanceLevel){
				for(int j=i;j<(i+ITEM_NUM);j++){
					
					// Columns read: 3 is the male item id, 4 the female item id, 5 the quantity
					// and 6 the item type.
					str_itemType = reader_attendance.get_row_array(j)[6];
					if(sex == "M"){
						str_attendanceItem = reader_attendance.get_row_array(j)[3];
					}else{
						str_attendanceItem = reader_attendance.get_row_array(j)[4];
					}
					
					tIndex = -1;
					
					// A linear search of item_master column 0 finds the row index; it stays -1
					// when the id is absent.
					for(int k=0; k<reader_itemMaster.row; k++){
						if(reader_itemMaster.get_row_array(k)[0] == str_attendanceItem){
							tIndex = k;
							break;
						}
					}
					
					Debug.Log("Attendance " + (tCnt + 1) + ".strItemId:" + str_attendanceItem + " itemTableIdx:" + tIndex);
					
					// Gold, cash, gacha and enchant ids ignore tIndex and use the Etc atlas with a
					// fixed sprite name. For gold and cash, the name is the quantity followed by a
					// text table entry.
					if(str_attendanceItem == "gold"){
						sprite_item[tCnt].atlas = atlas_Etc;
						str_itemRow = "itemicon_gold";
						label_itemName[tCnt].text = reader_attendance.get_row_array(j)[5] + " " + ht["65"].ToString();
					}else if(str_attendanceItem == "cash"){
						sprite_item[tCnt].atlas = atlas_Etc;
						str_itemRow = "itemicon_cash";
						label_itemName[tCnt].text = reader_attendance.get_row_array(j)[5] + " " + ht["66"].ToString();
					}else if(str_attendanceItem == "gacha_0"){
						sprite_item[tCnt].atlas = atlas_Etc;
						str_itemRow = "gacha_0";
						label_itemName[tCnt].text = ht["166"].ToString();
					}else if(str_attendanceItem == "gacha_1"){
						sprite_item[tCnt].atlas = atlas_Etc;
						str_itemRow = "gacha_1";
						label_itemName[tCnt].text = ht["167"].ToString();
					}else if(str_attendanceItem == "enchant"){
						sprite_item[tCnt].atlas = atlas_Etc;
						str_itemRow = "enchant";
						label_itemName[tCnt].text = ht["168"].ToString();
					}else{
						// From item_master, column 44 gives the icon sprite name, column 1 the
						// display name and column 6 the rank.
						str_itemRow = reader_itemMaster.get_row_array(tIndex)[44];
						
						// The item type picks the atlas; a type outside 0 to 9 leaves the slot's
						// current atlas in place.
						switch(str_itemType){
							case "0" :
								sprite_item[tCnt].atlas = atlas_Rod;
								break;
							case "1" :
								sprite_item[tCnt].atlas = atlas_Fishinggut;
								break;
							case "2" :
								sprite_item[tCnt].atlas = atlas_Bait;
								break;
							case "3" :
								sprite_item[tCnt].atlas = atlas_Gbait;
								break;
							case "4" :
								sprite_item[tCnt].atlas = atlas_Float;
								break;
							case "5" :
								sprite_item[tCnt].atlas = atlas_Hair;
								break;
							case "6" :
								sprite_item[tCnt].atlas = atlas_Upper;
								break;
							case "7" :
								sprite_item[tCnt].atlas = atlas_Pants;
								break;
							case "8" :
								sprite_item[tCnt].atlas = atlas_Accessory;
								break;
							case "9" :
								sprite_item[tCnt].atlas = atlas_Etc;
								break;
						}
						
						label_itemName[tCnt].text = reader_itemMaster.get_row_array(tIndex)[1];
						str_itemRank = reader_itemMaster.get_row_array(tIndex)[6];
						
						// Ranks 0 to 3 map to box frames; any other rank keeps the normal frame
						// set in SetObject.
						if(str_itemRank == "0"){
							sprite_itemBg[tCnt].spriteName = "itembox_normal";
							
						}else if(str_itemRank == "1"){
							sprite_itemBg[tCnt].spriteName = "itembox_legend";
							
						}else if(str_itemRank == "2"){
							sprite_itemBg[tCnt].spriteName = "itembox_rare";
							
						}else if(str_itemRank == "3"){
							sprite_itemBg[tCnt].spriteName = "itembox_unique";
						}
					}
					
					sprite_item[tCnt].spriteName = str_itemRow;
					// The quantity label shows column 5 for every kind of item.
					label_itemQty[tCnt].text = reader_attendance.get_row_array(j)[5];
					
					tCnt++;
				}
				
				// Only the first matching block is used; if no row matches the level, the slots
				// are left unfilled.
				break;
			}
		}
		
		
		// The comeback layout hides the level number and mission sprites and clears the next-level
		// text.
		if(attendanceLevel == "0"){
			spr_AttendanceBg.GetComponent<UISprite>().spriteName = 	"Img_Attendance_bg_comeback";
			spr_AttendanceLevelNum.GetComponent<UISprite>().spriteName = "NONE";
			spr_AttendanceMission.GetComponent<UISprite>().spriteName = "NONE";
			label_nextLevelNoti.text = string.Empty;
		}else{
			// Sprite names are built from the level; for example, level "2" gives
			// Img_Attendance_bg_lv2 and Img_Attendance_lv2.
			spr_AttendanceBg.GetComponent<UISprite>().spriteName = "Img_Attendance_bg_lv" + attendanceLevel;
			spr_AttendanceLevelNum.GetComponent<UISprite>().spriteName = "Img_Attendance_lv" + attendanceLevel;
			if(attendanceCount < ITEM_NUM){
				spr_AttendanceMission.GetComponent<UISprite>().spriteName = "Img_Attendance_mission";
			}else{
				spr_AttendanceMission.GetComponent<UISprite>().spriteName = "Img_Attendance_mission_complete";
			}
			spr_AttendanceMission.GetComponent<UISprite>().MakePixelPerfect();
			// The remaining count is ITEM_NUM - attendanceCount; for example, 7 stamps leave 3.
			label_nextLevelNoti.text = "(距離下個等級還差 " + (ITEM_NUM - attendanceCount) + " 次)";
		}
		
		// Slots below attendanceCount are stamped, and only the newest one, at index
		// attendanceCount-1, plays the stamp animation. For example, a count of 3 stamps slots 0
		// to 2, and slot 2 animates.
		for(int i=0;i<ITEM_NUM;i++){
			if(i < attendanceCount){
				obj_item[i].transform.FindChild("Panel_Attendance_Stamp").gameObject.SetActive(true);
				if(i == (attendanceCount -1)){
					obj_item[i].transform.FindChild("Panel_Attendance_Stamp/Sprite (Img_Attendance_stamp)").GetComponent<Animation>().Play();
				}
				obj_item[i].transform.FindChild("Sprite (Img_Attendance_item)").GetComponent<UISprite>().spriteName = "Img_Attendance_item_stamp";
			}else{
				obj_item[i].transform.FindChild("Sprite (Img_Attendance_item)").GetComponent<UISprite>().spriteName = "Img_Attendance_item";
			}
		}
	}
}
