/*
 * Connects the game to the Android activity. Start caches UnityPlayer's currentActivity in jo and
 * sets m_init, and every native call below is skipped while m_init is false. A purchase runs in
 * steps: BuyCash asks the game server to get ready through PacketSender. PurchaseStore then starts
 * the market-specific Java purchase. Single-string methods (Sku, purchaseData, signature,
 * base64EncodePublicKey) store what they receive in the m_ fields. PurchaseOK sends those fields
 * to the server, so purchaseData and signature must arrive before it. GLOBAL.strMarketType ("G",
 * "N" or "T") chooses both the JSON layout that is parsed and the market letter sent to the
 * server.
 */
using UnityEngine;
using LitJson;

public class AndroidComBase : MonoBehaviour
{
  //구매정보
	  private string deviceID;
		
		//marketPurchasePayload : 구매 완료시 각 마켓별 넘어오는 json Data
		private string m_purchaseData;
		/// <summary>
		/// Set by Sku and only logged in PurchaseOK; it is never sent to the server.
		/// </summary>
		private string m_Sku;
		private string m_orderId;
		private string m_packageName;
		public string m_productId;
		private string m_purchaseTime;
		private string m_purchaseState;
		private string m_developerPayload;
		private string m_purchaseToken;
		private string m_signature;
		
		/// <summary>
		/// Set by base64EncodePublicKey and, like m_Sku, only written to the log.
		/// </summary>
		private string m_base64EncodePublicKey;
	
  //마켓 Push 가 등록되어 있는지 상태를 가지고 있는 Flag
  public bool IsMarketPushReg = false;
	
	private string BANNER_CODE_SLIDE = "25_S";
	private string BANNER_CODE_FULL = "25_F";
	private string BANNER_CODE_MULTI = "25_MF";
	
	private int PUBLISH_ID = 48;
	private int PLATFORM_ID = 2;
	private string USER_KEY = "9999";
	private string USER_ID = "testtest";
	
	/// <summary>
	/// True only after Start has obtained both the UnityPlayer class and its current activity. It
	/// stays false in the editor and on other platforms, so each jo call is skipped there.
	/// </summary>
	private bool m_init = false;
	public AndroidJavaClass jc;
	public AndroidJavaObject jo;

	void Start ()
	{	
			 if (Application.platform == RuntimePlatform.Android)
				{
					Debug.Log(" ************** jc = new AndroidJavaClass('com.unity3d.player.UnityPlayer'); ********");
					jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					if (jc != null)
					{
						// currentActivity is the running Android Activity; each jo.Call below
						// invokes a Java method by name on that activity's class.
						jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
						if(jo != null)
						{
							m_init = true;
							Debug.Log(" ************** jc = " + jc + " jo = " + jo + " - init ok ");
						
						}
					}
	   			}		
	}
	private string PushReg;

	void Free()
	{
		Debug.Log("Send FreeManager send log");
	}
	
	// AndroidCom.jar Log
	public void SetJavaLog(string strJavaLog)
	{
	}
	private bool showbanner;
	/// <summary>
	/// Acts on result strings by exact match; any other string is ignored. "agreeOK" needs an
	/// active Title_Mask object with a Camera child in the scene.
	/// </summary>
	void ResultFromAndroid(string result)
	{	
		switch(result)
		{
			case "agreeOK" :
				GameObject.Find("Title_Mask").transform.FindChild("Camera").gameObject.SetActive(false);
				break;
			case "CloseWebPage":
				Debug.Log( "===============> Close WebPage" );
			break;
			case "CloseEvent":
				Debug.Log( "===============> Close Event" );
				// showbanner is only ever set to true here; nothing in this class resets it.
				if(!showbanner)
				{
					showbanner =true;
				}
			break;
		}	
	}
	
	public void AlreadyPurchase(string response)
 	{
 	}
	
 	/// <summary>
 	/// Uses the fields stored by purchaseData and signature, so those calls must come first.
 	/// transactionID only matters in the "G" case, where "AlreadyPurchase" sends the parsed fields
 	/// one by one; every other path sends the raw JSON and signature. An unknown market is sent as
 	/// "X".
 	/// </summary>
 	public void PurchaseOK(string transactionID)
 	{
		Debug.Log( "transactionID : " + transactionID );
		
		Debug.Log( "send buy OK result FishingHero server" );
		
		// Needs a SceneManager object with a PacketSender child that has the PacketSender
		// component.
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
			switch(GLOBAL.strMarketType)
			{
				case "G":	
					Debug.Log("m_orderId :" +m_orderId);
					Debug.Log("m_Sku :" +m_Sku);
					Debug.Log("m_packageName :" +m_packageName);
					Debug.Log("m_productId :" +m_productId);
					Debug.Log("m_purchaseTime :" +m_purchaseTime);
					Debug.Log("m_purchaseState :" +m_purchaseState);
					Debug.Log("m_developerPayload :" +m_developerPayload);
					Debug.Log("m_purchaseToken :" +m_purchaseToken);
					Debug.Log("m_signature :" +m_signature);
					Debug.Log("m_base64EncodePublicKey :" +m_base64EncodePublicKey);
					if(transactionID == "AlreadyPurchase")
					{	//구매내역있음.
						sender.SendAlreadyPurchase("G",m_orderId, m_packageName, m_productId, m_purchaseTime, m_purchaseState, m_developerPayload, m_purchaseToken);
					}
					else
					{
						sender.SendPurchaseDoneAndroid("G",m_orderId, m_purchaseData, m_signature);
					}
				break;
				case "N":
	 				sender.SendPurchaseDoneAndroid("N",m_orderId, m_purchaseData, m_signature);
				break;
				case "T":
	 				sender.SendPurchaseDoneAndroid("T",m_orderId, m_purchaseData, m_signature);
				break;
				default: //임시로 테스트를 위해서
					sender.SendPurchaseDoneAndroid("X",m_orderId, m_purchaseData, m_signature);
				break;
			}

		Debug.Log( "send buy OK result Kakao server" );	
 	}
	
	public void OpenWeb(string url )
	{
		Debug.Log( "@@@ OpenWeb ( url ) " + url );
		
		// Without the activity, the URL is only logged and nothing opens.
		if( m_init )
			jo.Call("OpenURLWeb", url );
	}
	
	public void storeInit(string dummy)
 	{
		Debug.Log( "@@@ storeInit ( dummy ) " + dummy );
 	}
 	
	public void Sku(string Sku)
 	{
		Debug.Log("BELLEMEX ***Sku(Sku:"+Sku+")");
		
		m_Sku = Sku;
 	}
	
	/// <summary>
	/// Parses the purchase JSON in the layout of the current market. Backslashes are removed from
	/// the stored raw string, so {\"orderId\":1} is kept as {"orderId":1}. For "G", LitJson parses
	/// the original string before that removal. "N" and "T" remove them first and then parse with
	/// JSONObject.
	/// </summary>
	public void purchaseData(string purchaseData)
 	{
		Debug.Log("BELLEMEX ***AndroidComBase.purchaseData(purchaseData:"+purchaseData+")");
		
		switch(GLOBAL.strMarketType)
		{
			case "G":
				PurchaseData unity_class = JsonMapper.ToObject<PurchaseData>(purchaseData);

				m_orderId = unity_class.orderId;
				m_packageName = unity_class.packageName;
				m_productId = unity_class.productId;
				// Time and state are stored as their string forms so that every m_ field is a
				// string.
				m_purchaseTime = unity_class.purchaseTime.ToString();
				m_purchaseState = unity_class.purchaseState.ToString();
				m_developerPayload = unity_class.developerPayload;
				m_purchaseToken = unity_class.purchaseToken;
				m_purchaseData = purchaseData.Replace("\\",string.Empty);
			break;
			case "N":
				m_purchaseData = purchaseData.Replace("\\",string.Empty);
				
	   	        // "N" never sets m_purchaseState, so the value from an earlier purchase remains.
	   	        JSONObject redPuchaseData = new JSONObject(m_purchaseData);
		
				m_orderId = redPuchaseData["paymentSeq"].str;			   
				m_packageName = redPuchaseData["packageName"].str;  
				m_productId = redPuchaseData["productCode"].str;		   
				m_purchaseTime = redPuchaseData["paymentTime"].str; 	   
				m_developerPayload = redPuchaseData["developerPayload"].str;    
				m_purchaseToken = redPuchaseData["purchaseToken"].str;  
			break;
			case "T":
				m_purchaseData = purchaseData.Replace("\\",string.Empty);
				
	   	        JSONObject purchaseData2 = new JSONObject(m_purchaseData);
		
				// "T" reads result.txid, result.product[0].id and result.code. It leaves
				// packageName, purchaseTime, developerPayload and purchaseToken as they were.
				m_orderId = purchaseData2["result"]["txid"].str;		
				m_productId = purchaseData2["result"]["product"][0]["id"].str;		  
				m_purchaseState =purchaseData2["result"]["code"].str;		   
			break;
		}
		
		
		Debug.Log("BELLEMEX *** purchaseData( string purchaseData ) END");
	}

 	public void signature(string signature)
 	{
		Debug.Log("BELLEMEX *** signature(signature:"+signature+")");
		
		m_signature = signature;	
 	}

	public void base64EncodePublicKey(string base64EncodePublicKey)
	{
		Debug.Log("BELLEMEX *** base64EncodePublicKey(base64EncodePublicKey:"+base64EncodePublicKey+")");
		
		m_base64EncodePublicKey = base64EncodePublicKey;
	}
	
 	public void ResetMemory(string temp)
	{
    }
    
	public void SetTimeScale(string scale)
	{
	}

 	public void CheatCheck()
 	{
		if(Application.platform == RuntimePlatform.Android)
		{
		}
 	}
 	
	/// <summary>
	/// Only asks the Java side to check for earlier purchases; no result is returned here.
	/// </summary>
	public void AleadyPurchaseCheck()
 	{
	    if(Application.platform == RuntimePlatform.Android)
	    {
	    	if (m_init)
			{
				jo.Call("AlreadyPurchaseCheck");
			}
		}
    }
	
 	/// <summary>
 	/// Only sends SendPurchaseReady to the server with the market letter; the Java purchase itself
 	/// starts in PurchaseStore. Off Android nothing happens, and an unknown market only logs an
 	/// error.
 	/// </summary>
 	public void BuyCash(string iapID)
 	{
		Debug.Log("BELLEMEX ***AndroidComBase.BuyCash(iapID).iapID:"+iapID);
				
		// 인앱 구매 Tstore, Google Play 중에서 결정
		if(Application.platform == RuntimePlatform.Android)
		{
			PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();	
			switch(GLOBAL.strMarketType)
			{
				case "G":	
					sender.SendPurchaseReady("G",iapID);
				break;
				case "N":
					sender.SendPurchaseReady("N",iapID);
				break;
				case "T":
					sender.SendPurchaseReady("T",iapID);
				break;
				default:
					Debug.LogError("No");
				break;
			}
		}
 	}

	/// <summary>
	/// Has no platform check and relies on m_init alone. "G" passes just iapID, while "N" and "T"
	/// also pass payLoad to their Java methods.
	/// </summary>
	public void PurchaseStore(string iapID ,string payLoad )
 	{
			switch(GLOBAL.strMarketType)
			{
				case "G":
 				if (m_init)
				{
			  	jo.Call("BuyCash", iapID );
				}
				break;
				case "N":
 				if (m_init)
				{
			  	jo.Call("NStoreIap", iapID ,payLoad );
				}
				break;
				case "T":
 				if (m_init)
				{
			  	jo.Call("TStoreIap", iapID ,payLoad );
				}
				break;
				default:
					Debug.LogError("No");
				break;
			}
 	}


 	
	// 통화 동의 웹 화면 활성화
	public void AgreeWebView()
	{
    	if(Application.platform == RuntimePlatform.Android)
    	{
			if (m_init)
			{
		  		jo.Call("AgreeWebView");
			}
		}
	}
	
	// WebView 비활성
	public void ResetAgreeView()
	{
    	if(Application.platform == RuntimePlatform.Android)
    	{
			if (m_init)
			{
		  		jo.Call("ResetAgreeView");
			}
		}
	}
	
	/// <summary>
	/// Does nothing while auto fishing is on or when m_VibFlage is off. The Java side receives
	/// resetTime before vibratorTime.
	/// </summary>
	public void StartVibrator(string vibratorTime , string resetTime, string cnt)
	{
		if( SharedObject2.GetInstance().currentAuto )
			return;
		
		Debug.Log("===============StartVibrator");
		
		if( SharedObject2.GetInstance().m_VibFlage )
		{
    	if(Application.platform == RuntimePlatform.Android)
    	{
			if (m_init)
			{
			
		  		jo.Call("VibratorStart" , resetTime, vibratorTime, cnt );
			}
		}
		}
	}
	
	/// <summary>
	/// Same as StartVibrator, but it still vibrates during auto fishing.
	/// </summary>
	public void StartForceVibrator(string vibratorTime , string resetTime, string cnt)
	{
		Debug.Log("===============StartForceVibrator");
		
		if( SharedObject2.GetInstance().m_VibFlage )
		{
    	if(Application.platform == RuntimePlatform.Android)
    	{
			if (m_init)
			{
			
		  		jo.Call("VibratorStart" , resetTime, vibratorTime, cnt );
			}
		}
		}
	}
	
	public void StopVibrator()
	{
    	if(Application.platform == RuntimePlatform.Android)
    	{
			if (m_init)
			{
		  		jo.Call("VibratorStop");
			}
		}
	}

	/// <summary>
	/// The empty versions return at once; the center... variants below make the Java spinner calls.
	/// </summary>
	public void androidShowSpinner()
	{
		return;
	}
	public void androidHideSpinner()
	{
		return;
	}
	public void centerandroidShowSpinner()
	{
    if(Application.platform == RuntimePlatform.Android)
    {
		if (m_init)
		{
		  jo.Call("androidShowSpinner");
		}
		}
	}
	public void centerandroidHideSpinner()
	{
    if(Application.platform == RuntimePlatform.Android)
    {
		if (m_init)
		{
		  jo.Call("androidHideSpinner");
		}
		}
	}

	public void androidOpenURL()
	{
		return;
	}
	
	public void androidHideURL()
	{
		return;
	}
	
	/// <summary>
	/// Shows or hides the loading indicator by toggling the Camera child of the LoadingCircle
	/// object.
	/// </summary>
	public void ShowAndroidIndicator()
	{
		GameObject.Find("LoadingCircle").transform.Find("Camera").gameObject.SetActive(true);	
	}
	
	public void HideAndroidIndicator()
	{
		GameObject.Find("LoadingCircle").transform.Find("Camera").gameObject.SetActive(false);
	}

	/// <summary>
	/// The phone number is fetched only to be logged.
	/// </summary>
	public void ShowProvision()
	{
		if (m_init && Application.platform == RuntimePlatform.Android)
		{
		  string num = jo.Call<string>("GetPhoneNumber");
		  Debug.Log("num = " + num);
		}
	}

	/// <summary>
	/// Checks only m_init and stores the result in deviceID.
	/// </summary>
	public void GetDeviceid()
	{
		if(m_init)
		{
		  deviceID = jo.Call<string>("GetDeviceID");
		  Debug.LogWarning("Market deviceID : " + deviceID);
		}
	}

	public string GetPhoneIdentificationNumber()
	{
      return User.m_Instance.GetPhoneRegistrationId();
	}

	/// <summary>
	/// Returns null when not initialized or not on Android; GetPhoneDeviceVersion below does the
	/// same.
	/// </summary>
	public string GetPhoneModel()
	{
		if (m_init && Application.platform == RuntimePlatform.Android)
		{
		  string model = jo.Call<string>("GetPhoneModel");
		  return model;
		}
		
		return null;
	}

	public string GetPhoneDeviceVersion()
	{
		if (m_init && Application.platform == RuntimePlatform.Android)
		{
		  string version = jo.Call<string>("GetDeviceVersion");
		  return version;
		}
		
		return null;
	}

	#region System memory information
	/// <summary>
	/// GUILayout calls only work inside OnGUI. Multiplying by 0.000001 gives decimal megabytes with
	/// one decimal, e.g. 52,428,800 bytes shows as 52.4.
	/// </summary>
	void ShowMemoryInfo()
	{
	  System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
	  long totalBytesOfMemoryUsed = currentProcess.PrivateMemorySize64;
	  long totalBytesVirtualMemoryUsed = currentProcess.VirtualMemorySize64;

	  GUILayout.Label( "usedMemory : " + ( totalBytesOfMemoryUsed * 0.000001f ).ToString( "f1" ) + " Mbytes");
	  GUILayout.Label( "totalMemory : " + ( totalBytesVirtualMemoryUsed * 0.000001f ).ToString( "f1" ) + " Mbytes" );
	}	
	#endregion
	
	#region Process memory
	void ShowCurrentMemory()
	{
	  System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
	  long totalBytesOfMemoryUsed = currentProcess.PrivateMemorySize64;
	  long totalBytesVirtualMemoryUsed = currentProcess.VirtualMemorySize64;
	  
	  // The figure in brackets adds a fixed 64 to the first one, so 52.4 is shown as 52.4(116.4).
	  GUILayout.Label( "usedMemory : " + ( totalBytesOfMemoryUsed * 0.000001f ).ToString( "f1" ) + "(" + ( ( totalBytesOfMemoryUsed * 0.000001f ) + 64 ).ToString( "f1" ) + ") Mbytes");
  }
	#endregion
}
