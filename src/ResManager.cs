/*
 * Runs a launcher's startup sequence as commands on the UCBase queue. Each vir_Command case starts
 * one step and returns false, so the command stays at the head until that step's coroutine or
 * callback calls uc_remove. The steps fetch server status over HTTP, read the locally saved bundle
 * version list, download the CDN config and compare it with that list, download asset bundles with
 * progress, and then load a scene. The steps share GLOBAL flags: isGotoStoreUpdate skips the
 * download steps, isWifiPopup marks local versions as missing or stale, and isCloseServer marks an
 * empty config. CheckLocalABVersion must finish before CheckCDNConfig, or the version comparison
 * is skipped.
 */
using System;
using System.IO;
using UnityEngine;
using System.Text;
using System.Collections;
using System.Net;
using LitJson;
using Json = JSONSharp.JSONValue;
using JsonCollections = JSONSharp.Collections;
using JsonValues = JSONSharp.Values;
using System.Collections.Generic;

/// <summary>
/// The property names match the JSON keys that SaveABVersion writes ("ver_list" holding objects
/// with "name" and "ver"), which lets JsonMapper fill these types in coLoadLocalABVersion.
/// </summary>
public class STLocalABVersionData
{
    public STLocalABVersionData()
    {
    }

    public string name
    {
        get;
        set;
    }

    public int ver
    {
        get;
        set;
    }
}

public class STLocalABVersion
{
    public STLocalABVersion()
    {
    }

    public List<STLocalABVersionData> ver_list
    {
        get;
        set;
    }
}

public class ResManager : UCBase
{
	public SCENEUCIDs current = SCENEUCIDs.None;
	private AssetBundle bundle = null;
	public UILabel ulPercent = null;
	public LuncherTip _luncherTip;
	public UISlider _progressbar;
	private string _wwwText;
	/// <summary>
	/// Stays null until coLoadLocalABVersion parses the saved file; while it is null,
	/// coCheckCDNConfig skips its version comparison.
	/// </summary>
	private STLocalABVersion _LocalABVersion;

	IEnumerator coAssetBundleAllDownload( System.Enum id )
	{
		ulPercent.text = "0 / " + 6;
		_progressbar.sliderValue = 0;

		// Only indices 1 through 6 are fetched (i < 7), never index 0. The label counts every
		// index, so an entry skipped for ver 0 or an empty URL still advances it; finishing i=3
		// shows "3 / 6".
		float max = 7;
		for(int i = 1; i < max; i++)
		{
			string url = GLOBAL.m_ABResInfo[i].url;
			int ver = GLOBAL.m_ABResInfo[i].ver;

			if( ver > 0 && !string.IsNullOrEmpty(url) )
			{
				// Each download is awaited before the next one starts, so bundles load one at a
				// time and share the single progress bar.
				yield return StartCoroutine(AssetBundleManager.downloadAssetBundle( url, ver, _progressbar));
			}

			ulPercent.text =  i.ToString() + " / " + (int)(max-1);
			UnityEngine.Debug.Log( ">>> DownLoad AssetBundle : " + url + " ver " + ver + " -> " + ulPercent.text );

			if(i == 1)
				_luncherTip.LoadRandomFish();
		}

		// Pops the queued command so the base class can dispatch the next one; vir_Command
		// returned false to keep it queued until this point.
		if( id != null )
		{
			uc_remove( id );
		}
	}

	IEnumerator coDownloadAB ( System.Enum id,  string url, int ver)
	{
		if( string.IsNullOrEmpty(url) == false)
		{
			// An empty URL skips the download, but the command is still removed below.
			yield return StartCoroutine(AssetBundleManager.downloadAssetBundle( url, ver, null ));
		}
		UnityEngine.Debug.Log( ">>> DownLoad AssetBundle : " + url + " ver " + ver );

		if(id != null)
		{
			uc_remove( id );
		}
	}

	private void CheckUpdateVersion( System.Enum id, eABRES res )
	{
		StartCoroutine( coDownloadAB( id, GLOBAL.Get_ABUrl(res), GLOBAL.Get_ABVer(res) ) );
	}

	private static AssetBundle Get_AassetBundle( eABRES id )
	{
		return AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(id), GLOBAL.Get_ABVer(id));
	}

	///////////////////////////////////////////////////////////////////////////////////////////////
	//
	// CheckServerStatus
	//
	///////////////////////////////////////////////////////////////////////////////////////////////
	public void CheckServerStatus(System.Net.DownloadStringCompletedEventHandler func)
	{
		string url = GLOBAL.strStatusURL;
		//테스트 리소스 서버 추가.
		if( GLOBAL.enum_JoinServer == eJOINSERVER.TestServer)
			url = GLOBAL.strTestStatusURL;

		string versionNumber = GLOBAL.m_iAndroidClientVersion.GetVersionNumber();

		if( GLOBAL.IsRunningiOS() || GLOBAL.IsRunningMac() )
			versionNumber = GLOBAL.m_iOSClientVersion.GetVersionNumber();
		
		// Value 0 and TestServer append the same query and differ only in the base URL chosen
		// above; any other value requests the base URL with no query.
		if( GLOBAL.enum_JoinServer == 0 )
		{
			if( GLOBAL.IsRunningiOS() || GLOBAL.IsRunningMac() )
				url += "/fishing_hero2.php?os=ios&client_ver="+versionNumber+"&launcher_ver=10042";
			else
				url += "/fishing_hero2.php?os=android&client_ver="+versionNumber+"&launcher_ver=10042";
		}
		//테스트 리소스 서버 추가.
		else if( GLOBAL.enum_JoinServer == eJOINSERVER.TestServer )
		{
			if( GLOBAL.IsRunningiOS() || GLOBAL.IsRunningMac() )
				url += "/fishing_hero2.php?os=ios&client_ver="+versionNumber+"&launcher_ver=10042";
			else
				url += "/fishing_hero2.php?os=android&client_ver="+versionNumber+"&launcher_ver=10042";
		}

		Uri uri = new Uri(url);
		System.Net.WebClient wc = new System.Net.WebClient();
		wc.Encoding = System.Text.Encoding.UTF8;
		// The request does not block. The caller's handler runs when DownloadStringAsync
		// completes, and ReceiveServerStatusInfo is the handler that pops the CheckServerStatus
		// command.
		wc.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(func.Invoke);
		wc.DownloadStringAsync(uri);
	}
	
	private void ReceiveServerStatusInfo(object sender, System.Net.DownloadStringCompletedEventArgs e)
	{
		try
		{
			// A failed download makes e.Result throw, and JSON that does not map also throws; both
			// end in the catch. The command is removed below either way, so the sequence
			// continues.
			AssetBundleResource asset = JsonMapper.ToObject<AssetBundleResource>(e.Result);

			GLOBAL.isCloseServer = System.Convert.ToBoolean( asset.server_close);
			GLOBAL.isGotoStoreUpdate = System.Convert.ToBoolean( asset.need_store);
			UnityEngine.Debug.Log( "**** ReceiveServerStatusInfo : " + e.Result );
		}
		catch (Exception exp)
		{
			Debug.LogError("Exception : "+exp.ToString() + "\n" + exp.StackTrace);
		}
		uc_remove( SCENEUCIDs.CheckServerStatus );
    }

	private void CheckLocalABVersion()
	{
        
		//앱데이터 버전정보 확인.
		if(File.Exists(GLOBAL.GetPathForDocumentsFile(GLOBAL.strABVersionFileName)) == true)
		{
			StartCoroutine( coLoadLocalABVersion());
		}
		else //파일이 없으면 팝업처리.
		{
			// A missing version file counts as out of date, and isWifiPopup later makes GamePlay
			// write a fresh file.
			GLOBAL.isWifiPopup = true;
			uc_remove( SCENEUCIDs.CheckLocalABVersion );
		}
	}

	IEnumerator coLoadLocalABVersion()
	{
		string sConfigURL = "file:///" + GLOBAL.GetPathForDocumentsFile(GLOBAL.strABVersionFileName);

		WWW www = new WWW(sConfigURL);

		yield return www;

		try
		{
			// A parse failure is treated like a missing file: it sets isWifiPopup and leaves
			// _LocalABVersion null.
			_LocalABVersion = JsonMapper.ToObject<STLocalABVersion>( www.text );	
		}
		catch (Exception exp)
		{
			GLOBAL.isWifiPopup = true;
			Debug.LogError("Exception : "+exp.ToString() + "\n" + exp.StackTrace);
		}

		uc_remove( SCENEUCIDs.CheckLocalABVersion );
	}


	IEnumerator coCheckCDNConfig( )
	{
		// The minute and millisecond make the query vary between requests, so a cached copy is
		// less likely to be served; at minute 5, millisecond 42 the URL ends in "?542".
		string sConfigURL = GLOBAL.m_sCDNURL + GLOBAL.strCDNConfigFileName + "?" + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Millisecond.ToString();

		Debug.Log("CDN Config URL:"+sConfigURL);

		WWW www = new WWW(sConfigURL);

		yield return www;

		try
		{
			if(www.text != string.Empty)
			{
				GLOBAL.m_CDNConfig = JsonMapper.ToObject<CDNConfig>(www.text);

				if (GLOBAL.IsRunningAndroid() || GLOBAL.IsRunningWindow())
				{
					// Server[1] is used for Android and Windows, Server[0] for iOS and Mac; on any
					// other platform ServerInfo is left unchanged.
					GLOBAL.ServerInfo = GLOBAL.m_CDNConfig.Server[1];//android 서버 정보로 셋팅
				}
				else if (GLOBAL.IsRunningiOS() || GLOBAL.IsRunningMac())
				{
					GLOBAL.ServerInfo = GLOBAL.m_CDNConfig.Server[0];//ios 서버 정보로 셋팅
				}

				//번들 정보 강제 업데이트 체크.
				for(int i=0; i<GLOBAL.m_CDNConfig.BundleList.Length; ++i)
				{
					BundleListInfo bi = GLOBAL.m_CDNConfig.BundleList[i];
					GLOBAL.Set_ABInfo((eABRES)bi.No, bi.Name, bi.Version);
				}

				//로컬 버전!=서버 버전 이면 강제 업데이트  처리.
				if(GLOBAL.isWifiPopup == false && this._LocalABVersion != null)
				{
					// A different entry count marks the data stale. Otherwise entries are compared
					// by position: a name change or a higher server version flags it. Server 3
					// against local 2 flags it; server 3 against local 4 does not.
					if(GLOBAL.m_CDNConfig.BundleList.Length != this._LocalABVersion.ver_list.Count)
					{
						GLOBAL.isWifiPopup = true;
					}
					else
					{
						for(int i=0; i<GLOBAL.m_CDNConfig.BundleList.Length; ++i)
						{
							BundleListInfo serverItem = GLOBAL.m_CDNConfig.BundleList[i];
							STLocalABVersionData localItem = this._LocalABVersion.ver_list[i];

							if(serverItem.Name != localItem.name || serverItem.Version > localItem.ver)
							{
								GLOBAL.isWifiPopup = true;
								break;
							}
						}
					}
				}

				_wwwText = www.text;
			}
			else
			{
				// An empty response is treated as the server being closed.
				GLOBAL.isCloseServer = true;
			}
		}
		catch (Exception exp)
		{
			Debug.LogError("Exception : "+exp.ToString() + "\n" + exp.StackTrace);
		}

		uc_remove( SCENEUCIDs.CheckCDNConfig );
	}
    
	void StartLogoScene()
	{
		// The command is removed before the scene load starts, because vir_Command returned false
		// for this id.
		uc_remove( SCENEUCIDs.StartLogoScene );

		Application.LoadLevelAsync("Scene_Logo_Android");
		SharedObject2.GetInstance().IsSceneMove = true;
	}


	void SaveABVersion()
	{
		Dictionary<JsonValues.JSONStringValue, Json> v1 = new Dictionary<JsonValues.JSONStringValue, Json>();
		List<Json> v2 = new List<Json>();
		// Writes slots 0 through 6 in the same shape that coLoadLocalABVersion reads back and that
		// coCheckCDNConfig compares by count and position.
		for( int i = 0 ; i < 7 ; ++i)
		{
			Dictionary<JsonValues.JSONStringValue, Json> v3 = new Dictionary<JsonValues.JSONStringValue, Json>();
			v3.Add(new JsonValues.JSONStringValue("name"),     new JsonValues.JSONStringValue( GLOBAL.m_ABResInfo[i].name));
			v3.Add(new JsonValues.JSONStringValue("ver"),    new JsonValues.JSONNumberValue(GLOBAL.m_ABResInfo[i].ver));
			v2.Add(new JsonCollections.JSONObjectCollection(v3));
		}
		v1.Add(new JsonValues.JSONStringValue("ver_list"), new JsonCollections.JSONArrayCollection(v2));
		var object3 = new JsonCollections.JSONObjectCollection(v1);

		writeStringToFile(object3.ToString(), GLOBAL.strABVersionFileName);
	}

	private void GamePlay()
	{
		// The file is rewritten only when versions were flagged as missing or stale.
		if(GLOBAL.isWifiPopup == true)
		{
			SaveABVersion();
		}
		
        GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidShowSpinner();

        Application.LoadLevelAsync("SceneManager_Android");
		SharedObject2.GetInstance().IsSceneMove = true;
	}

	/* Writes a file in the documents directory. */
	public void writeStringToFile(string str, string filename)
	{
        string path = GLOBAL.GetPathForDocumentsFile(filename);
		UnityEngine.Debug.Log( "writeStringToFile : " + path );
		// FileMode.Create replaces any existing file, and WriteLine adds a trailing newline after
		// the JSON.
		FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
		StreamWriter sw  = new StreamWriter(fileStream);
		sw.WriteLine(str);
		sw.Close();
		fileStream.Close();
	}

	//-------------------------------------------------
	override protected bool vir_Command( System.Enum id, UCObject obj )
	{
		// Returning false keeps the command at the head until its step calls uc_remove. Reaching
		// the bottom returns true, and FixedUpdate pops the command at once. With
		// isGotoStoreUpdate set, the download steps fall through and are popped without doing any
		// work.
		switch( (SCENEUCIDs)id )
		{
		case SCENEUCIDs.CheckServerStatus :
			CheckServerStatus(ReceiveServerStatusInfo);
			return false;
		case SCENEUCIDs.StartLogoScene :
			StartLogoScene();
			return false;
		case SCENEUCIDs.CheckLocalABVersion:
			if(GLOBAL.isGotoStoreUpdate == false)
			{
				CheckLocalABVersion();
				return false;
			}
			break;
		case SCENEUCIDs.CheckCDNConfig :
			if(GLOBAL.isGotoStoreUpdate == false)
			{
				StartCoroutine(coCheckCDNConfig());
				return false;
			}
			break;
		case SCENEUCIDs.CheckDocuments :
			if(GLOBAL.isGotoStoreUpdate == false)
			{
				CheckUpdateVersion( id, eABRES.Doc );
				return false;
			}
			break;
		case SCENEUCIDs.CheckUpdate :
			if(GLOBAL.isGotoStoreUpdate == false)
			{
				StartCoroutine( coAssetBundleAllDownload( id ) );
				return false;
			}

			break;
		case SCENEUCIDs.Play :
			GamePlay();
			break;
		}
		// Records only the ids that take the true path, such as Play or a skipped download step.
		current = (SCENEUCIDs)id;
		return true;
	}
}
