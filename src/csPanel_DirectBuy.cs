/*
 * Runs a two-package direct purchase popup. Set receives the left and right store ids with Y/N
 * availability flags, requests the product image bundle, and wires the exit, buy and checkbox
 * widgets back to this object. It also marks sold-out packages both here and on the shared
 * CharacterInfoEx. Update then polls for the image atlas and, once it exists, maps each store id
 * to a sprite through the Store_Mapping table. Update also re-applies sold-out state from
 * CharacterInfoEx every frame and runs down the click lock.
 */
using UnityEngine;

public class csPanel_DirectBuy : MonoBehaviour {
	
	/// <summary>
	/// This becomes true once Set has finished wiring; the click handlers and CheckSoldOut wait for
	/// it.
	/// </summary>
	bool isLoaded;
	
	public string iapId_Left;
	public string iapId_Right;
	
	/// <summary>
	/// Availability flags: "Y" allows buying, and "N" shows the sold-out overlay.
	/// </summary>
	public string enableIap_Left;
	public string enableIap_Right;
	
	CharacterInfoEx charinfo;
	
	GameObject LeftBuyButton;
	GameObject RightBuyButton;
	
	const float DELAY_CLICK = 1f;
	const float DELAY_BUYCLICK = 2f;
	
	float clickTime = 0f;
	
	bool dontDisplayToday = false;
	/// <summary>
	/// A click lock shared by the buy and exit handlers, cleared by Update after clickTime runs
	/// out.
	/// </summary>
	bool isCliced = false;

	bool isAtlasLoaded = false;

	/// <summary>
	/// The grey level used to tint disabled buy buttons, 94/255 or about 0.37.
	/// </summary>
	float colorValue = (float)94/255;
	
	public void Set(string leftId,string bEnableLeft,string rightId, string bEnableRight)
	{
		this.iapId_Left = leftId;
		this.iapId_Right = rightId;
		
		this.enableIap_Left = bEnableLeft;
		this.enableIap_Right = bEnableRight;
		
		// Requests the product image bundle through AssetBundleLoad; the icons are assigned later,
		// in Update, once SharedObject2.obj_directBuyAtlas is set.
		GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Popup", "Prod_Item_Image", -1, 0);
		// Only "N" shows the overlay here, while further down the button is disabled for any value
		// other than "Y".
		if(this.enableIap_Left == "N")
		{
			this.transform.FindChild("Package_Left/Store_Prod_SoldOut").gameObject.SetActive(true);
		}
		else{
			this.transform.FindChild("Package_Left/Store_Prod_SoldOut").gameObject.SetActive(false);
		}
		if(this.enableIap_Right == "N")
		{
			this.transform.FindChild("Package_Right/Store_Prod_SoldOut").gameObject.SetActive(true);
		}
		else{
			this.transform.FindChild("Package_Right/Store_Prod_SoldOut").gameObject.SetActive(false);
		}
		
		//Exit Button
		GameObject Exit = this.transform.FindChild("Button_Exit").gameObject;
		// Components are added only when missing, so a repeated Set reuses them and just
		// re-targets them.
		if(Exit.GetComponent<csClickExitButton>() == null)
		{
			Exit.AddComponent<csClickExitButton>();
		}
		Exit.GetComponent<csClickExitButton>().targetObject = this.gameObject;
		
		//LeftBuyButton
		this.LeftBuyButton = this.transform.FindChild("Package_Left/Button_Store_Buy").gameObject;
		if(this.LeftBuyButton.GetComponent<csClickDierecBuyBtn>() == null)
		{
			this.LeftBuyButton.AddComponent<csClickDierecBuyBtn>();
		}
		csClickDierecBuyBtn btnLeft = this.LeftBuyButton.GetComponent<csClickDierecBuyBtn>();
		btnLeft.target = this.gameObject;
		// isLeft selects which handler the button's click sends to this object by SendMessage,
		// which reaches the private ClickBuyButtonLeft and ClickBuyButtonRight.
		btnLeft.isLeft =true;
		
		//RightBuyButton
		this.RightBuyButton = this.transform.FindChild("Package_Right/Button_Store_Buy").gameObject;
		if(this.RightBuyButton.GetComponent<csClickDierecBuyBtn>() == null)
		{
			this.RightBuyButton.AddComponent<csClickDierecBuyBtn>();
		}
		csClickDierecBuyBtn btnRight = this.RightBuyButton.GetComponent<csClickDierecBuyBtn>();
		btnRight.target = this.gameObject;
		btnRight.isLeft = false;

		//CheckBox
		this.dontDisplayToday = false;
		GameObject Checkbox = this.transform.FindChild("Panel_Element/Checkbox_ViewYN").gameObject;
		// Checkbox events go to this object, and the box starts unchecked to match
		// dontDisplayToday.
		Checkbox.GetComponent<UICheckbox>().eventReceiver = this.gameObject;
		Checkbox.GetComponent<UICheckbox>().isChecked = this.dontDisplayToday;
		
		//Gold,Cash
		this.transform.FindChild("Panel_Gold_Cash/Label_gold").GetComponent<UILabel>().text 
			= GameObject.Find ("SceneManager").GetComponent<CharacterInfoEx> ().gold;
		this.transform.FindChild("Panel_Gold_Cash/Label_cash").GetComponent<UILabel>().text 
			= GameObject.Find ("SceneManager").GetComponent<CharacterInfoEx> ().cash;

		this.charinfo = GameObject.Find ("SceneManager").GetComponent<CharacterInfoEx> ();

		// Sold-out state is also written to the shared CharacterInfoEx, which CheckSoldOut reads
		// every frame.
		if(this.enableIap_Left == "Y")
		{
			charinfo.leftSoldOut = false;
		}
		else
		{
			charinfo.leftSoldOut = true;
			
			this.LeftBuyButton.GetComponent<UIButton>().enabled = false;
			
			this.LeftBuyButton.transform.FindChild("Background").GetComponent<UISprite>().color 
				= new Color(colorValue, colorValue, colorValue, 1.0f);
		}
		if(this.enableIap_Right == "Y")
		{
			charinfo.rightSoldOut = false;
		}
		else
		{
			charinfo.rightSoldOut = true;
			
			this.RightBuyButton.GetComponent<UIButton>().enabled = false;
			
			this.RightBuyButton.transform.FindChild("Background").GetComponent<UISprite>().color 
				= new Color(colorValue, colorValue, colorValue, 1.0f);
		}
		
		this.isLoaded = true;
	}
	
	void Update()
	{
		// The lock only counts down after both Set and the atlas setup have run, so until the
		// atlas is in place a click's lock never expires. For example, a buy click locks for 2
		// seconds of frames before the next click is accepted.
		if(this.isCliced && this.isLoaded && this.isAtlasLoaded)
		{
			if(this.clickTime > 0f)
			{
				this.clickTime -= Time.deltaTime;
			}	
			else{
				this.clickTime = 0f;
				this.isCliced = false;
			}	
		}

		if (this.isLoaded)
		{
			CheckSoldOut();
		}

		if(!this.isAtlasLoaded && SharedObject2.GetInstance().obj_directBuyAtlas != null){
			transform.FindChild("Package_Left/Item_Image_Left").GetComponent<UISprite>().atlas =
				SharedObject2.GetInstance ().obj_directBuyAtlas.GetComponent<UIAtlas> ();
			transform.FindChild("Package_Right/Item_Image_Right").GetComponent<UISprite>().atlas =
				SharedObject2.GetInstance ().obj_directBuyAtlas.GetComponent<UIAtlas> ();

			// This picks the Store_Mapping column holding this market's product ids: "G" gives 1,
			// "A" gives 2, and anything else falls back to 0 and logs an error.
			int MARKET_ID = 0;
			switch(GLOBAL.strMarketType){
				case "G":
					MARKET_ID = 1;
					break;
				case "A":
					MARKET_ID = 2;
					break;
				default:
					MARKET_ID = 0;
					Debug.LogError("Store ERROR");
					break;
			}
			
			CSVReader reader_itemMaster = new CSVReader();
			TextAsset texAsset_itemMaster = GLOBAL.GetBundleDocumentsData("Store_Mapping");//csPanel_DirectBuy.cs-1
			reader_itemMaster.parse(texAsset_itemMaster, false);
			
			string tStr_Left = null;
			string tStr_Right = null;
			string tStr_cmp;
			
			// Row 0 is skipped as a header, and column 0 of the matching row is the sprite name.
			// Because of the else-if, equal left and right ids fill only the left. The scan stops
			// once both ids are found, and an id that is never found leaves its sprite name null.
			for(int i=1; i<reader_itemMaster.row; i++){

				tStr_cmp = reader_itemMaster.get_row_array(i)[MARKET_ID];

				if(tStr_cmp.Equals(this.iapId_Left)){
					tStr_Left = reader_itemMaster.get_row_array(i)[0];
				}else if(tStr_cmp.Equals(this.iapId_Right)){
					tStr_Right = reader_itemMaster.get_row_array(i)[0];	
				}

				if(tStr_Left != null && tStr_Right != null){break;}				
			}

			transform.FindChild("Package_Left/Item_Image_Left").GetComponent<UISprite>().spriteName = tStr_Left;
			transform.FindChild("Package_Right/Item_Image_Right").GetComponent<UISprite>().spriteName = tStr_Right;

			// Setting this flag makes the mapping run only once.
			this.isAtlasLoaded = true;
		}
	}

	//품절 업데이트
	void CheckSoldOut()
	{
		// This only ever disables: a flag going back to false does not re-enable the button or
		// hide the overlay.
		if(this.charinfo.leftSoldOut)
		{
			this.enableIap_Left = "N";
			this.transform.FindChild("Package_Left/Store_Prod_SoldOut").gameObject.SetActive(true);
			this.LeftBuyButton.GetComponent<UIButton>().enabled = false;
			this.LeftBuyButton.transform.FindChild("Background").GetComponent<UISprite>().color 
				= new Color(colorValue, colorValue, colorValue, 1.0f);
		}
		if(this.charinfo.rightSoldOut)
		{
			this.enableIap_Right = "N";
			this.transform.FindChild("Package_Right/Store_Prod_SoldOut").gameObject.SetActive(true);
			this.RightBuyButton.GetComponent<UIButton>().enabled = false;
			this.RightBuyButton.transform.FindChild("Background").GetComponent<UISprite>().color 
				= new Color(colorValue, colorValue, colorValue, 1.0f);
		}
	}
	
	private void ClickBuyButtonLeft()
	{
		// Clicks are ignored before Set and while the lock is held.
		if(this.isLoaded == false || this.isCliced == true)
		{
			return;
		}		
		
		if(this.enableIap_Left == "Y")
		{
			Debug.Log ("*** ClickBuyButtonLeft().iapId_Left:" + this.iapId_Left);
			
			// A two-second lock against repeated purchase requests.
			this.clickTime = DELAY_BUYCLICK;
			this.isCliced = true;

			// Records the side being bought on CharacterInfoEx: 1 for left, 2 for right.
			this.charinfo.nowDirectBuyDir = 1;
			
			// A purchase starts only on Android and iPhone; on other platforms the click just sets
			// the lock.
			if(Application.platform == RuntimePlatform.Android)
			{
				User.m_Instance.call_IapCharge(this.iapId_Left);
			}
			else if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				User.m_Instance.call_IapCharge(this.iapId_Left);
			}
		}
		else 
		{
			Debug.Log ("*** ClickBuyButtonLeft().enableIap_Left:" + this.enableIap_Left);
		}
	}	
	
	private void ClickBuyButtonRight()
	{
		if(this.isLoaded == false || this.isCliced == true)
		{
			return;
		}		
		
		if(this.enableIap_Right == "Y")
		{
			this.clickTime = DELAY_BUYCLICK;
			this.isCliced = true;

			this.charinfo.nowDirectBuyDir = 2;
			
			if(Application.platform == RuntimePlatform.Android)
			{
				User.m_Instance.call_IapCharge(this.iapId_Right);
			}
			else if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				User.m_Instance.call_IapCharge(this.iapId_Right);
			}
		}	
		else{
			Debug.Log ("*** ClickBuyButtonRight().enableIap_Right:" + this.enableIap_Right);
		}
	}	

	private void ClickExitButton()
	{
		if(this.isLoaded == false || this.isCliced == true)
		{
			return;
		}	

		// A one-second lock keeps a second click from running the exit again.
		this.clickTime = DELAY_CLICK;
		this.isCliced = true;
		
		if(this.dontDisplayToday)
		{
			System.DateTime now = System.DateTime.Today;
			
			// Stores today's day-of-year number, from 1 to 366, under dontDisplayDay; it is
			// written only when the box is checked.
			PlayerPrefs.SetInt("dontDisplayDay", now.DayOfYear);
			PlayerPrefs.Save();
		}
		
		Destroy(this.gameObject);
	}
	
	private void CheckBoxCLick()
	{
		// Copies the checkbox state so that ClickExitButton can decide whether to store the day.
		this.dontDisplayToday = this.transform.FindChild("Panel_Element/Checkbox_ViewYN").GetComponent<UICheckbox>().isChecked;
	}
}
