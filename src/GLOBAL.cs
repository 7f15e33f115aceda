/*
 * Holds process-wide game configuration as static state: the CDN config and server info, the
 * built-in client versions, platform-dependent file names, the CDN base address, and a table of
 * asset bundle addresses and versions. Initialize picks the config file name, market code, bundle
 * extension and CDN base from the runtime platform, stores that base for bundle URLs, and then
 * looks up the ResManager on the Selector object. Set_ABInfo must then fill each bundle slot,
 * because Get_ABUrl, Get_ABVer and the Get...Data loaders read those slots to fetch a bundle
 * through AssetBundleManager and instantiate a named asset from it.
 */
using UnityEngine;
using System;

using LitJson;

/// <summary>
/// Three-part version number; GetVersion joins the parts with dots and GetVersionNumber joins them
/// with no separator.
/// </summary>
public class Version
{
    public int Major { get; set; }
    public int Minor {get;set;}
    public int Revision {get;set;}

    public Version() { }
    public Version(int Major, int Minor, int Revision)
    {
        this.Major = Major;
        this.Minor = Minor;
        this.Revision = Revision;
    }

    public string GetVersion()
    {
        return Major + "." + Minor + "." + Revision;
    }
    /// <summary>
    /// Concatenates the parts with no separator, so 1.0.1 gives "101", while 1.10.0 and 11.0.0 both
    /// give "1100".
    /// </summary>
    public string GetVersionNumber()
    {
        return Major.ToString() + Minor.ToString() + Revision.ToString();
    }
}

/// <summary>
/// One bundle entry from the config: a number, a bundle name and an integer version.
/// </summary>
public class BundleListInfo
{
    public int No { get; set; }
    public string Name { get; set; }
    public int Version { get; set; }
};

/// <summary>
/// Holds both a test and a real address and port pair, plus on/off flags.
/// </summary>
public class Server
{
    public bool ServerOn { get; set; }
    public bool ConnectToReal { get; set; }
    public string TestServerIP { get; set; }
    public int TestServerPort { get; set; }
    public string RealServerIP { get; set; }
    public int RealServerPort { get; set; }
};

/// <summary>
/// Property bag with arrays of server, version and bundle entries plus feature flags; it has public
/// settable properties and an implicit parameterless constructor.
/// </summary>
public class CDNConfig
{
    public Server[] Server { get; set; }
    public Version[] Version { get; set; }
    public bool ConnectToReal { get; set; }
    public bool GiftOn { get; set; }
    public bool CouponOn { get; set; }
    public bool GuestAllowUseStore { get; set; }
    public BundleListInfo[] BundleList { get; set; }
};

public class GLOBAL
{
    public static Server ServerInfo;
    public static CDNConfig m_CDNConfig;
    public static ResManager mgrRes;

    /// <summary>
    /// Built-in client versions for each platform; readonly only fixes the reference, and the
    /// Version properties stay settable.
    /// </summary>
    public static readonly Version m_iOSClientVersion = new Version(1, 0, 0);
    public static readonly Version m_iAndroidClientVersion = new Version(1, 0, 1);

    public static int iLevelUpValue = 0;

    public static bool isCloseServer = false;
    public static bool isGotoStoreUpdate = false;


    /// <summary>
    /// Initialize reads enum_ABPath, so it must be set before Initialize runs if the CDN server
    /// default is not wanted.
    /// </summary>
    public static eJOINSERVER enum_JoinServer = eJOINSERVER.RealServer;
    public static eABPATH enum_ABPath = eABPATH.CDNServer;
    public static bool isWifiPopup = false;

    /// <summary>
    /// Empty until Initialize sets it: "G" for Android and the Windows editor, "A" for iOS and the
    /// Mac editor.
    /// </summary>
    public static string strMarketType = string.Empty;
    /// <summary>
    /// Initialize starts this from strLocalABPath and replaces it only when enum_ABPath is
    /// CDNServer or CDNTestServer.
    /// </summary>
    public static string m_sCDNURL = string.Empty;
	public static string strCDNConfigFileName = "fh_config.json";
    public static string strABVersionFileName = "fh_version";
    public static string strLocalABPath = string.Empty;
    public static string strStatusURL = "http://203.0.113.10";
    public static string strTestStatusURL = "http://203.0.113.11";
    public static string strCustomerServiceURL = "https://pay.example/customerService/";

    /// <summary>
    /// Appended to every bundle URL in Set_ABInfo; it is ".Android", ".iPhone" or ".unity3d"
    /// depending on platform, and empty before Initialize.
    /// </summary>
    private static string m_strABExt = string.Empty;
    public static string m_strABURL = string.Empty;
    /// <summary>
    /// Seven slots indexed by eABRES cast to int, so every eABRES value used must fall in 0 to 6 or
    /// indexing throws IndexOutOfRangeException.
    /// </summary>
    public static STABResInfo[] m_ABResInfo = new STABResInfo[7];



    public static void Initialize()
    {
        m_sCDNURL = strLocalABPath;

        if (GLOBAL.IsRunningAndroid())
        {
			strCDNConfigFileName = "fh_config.json";
            strMarketType = "G";
			m_strABExt = ".Android";

            // Any other enum_ABPath value keeps strLocalABPath as the base.
            if (enum_ABPath == eABPATH.CDNServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsds2/";
            else if (enum_ABPath == eABPATH.CDNTestServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsdstest/";
        }
        else if (GLOBAL.IsRunningiOS())
        {
			strCDNConfigFileName = "fh_config_ios.json";
            strMarketType = "A";
			m_strABExt = ".iPhone";

            if (enum_ABPath == eABPATH.CDNServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsds2/";
            else if (enum_ABPath == eABPATH.CDNTestServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsdstest/";
        }
        else if (GLOBAL.IsRunningMac())
        {
			strCDNConfigFileName = "fh_config_ios.json";
            strMarketType = "A";
            m_strABExt = ".unity3d";

            if (enum_ABPath == eABPATH.CDNServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsds2/";
            else if (enum_ABPath == eABPATH.CDNTestServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsdstest/";
        }
        else if (GLOBAL.IsRunningWindow())
        {
			strCDNConfigFileName = "fh_config.json";
			strMarketType = "G";

            int lastDocsPos = Application.dataPath.LastIndexOf('/');
            string strprojectPath = Application.dataPath.Substring(0, lastDocsPos);
            // The Windows editor loads the Android bundle files.
            m_strABExt = ".Android";

            if (enum_ABPath == eABPATH.CDNServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsds2/";
            else if (enum_ABPath == eABPATH.CDNTestServer)
                m_sCDNURL = "http://cdn.fishstudio.example/tsdstest/";
        }

        // The base must be stored before any Set_ABInfo call, because slots filled earlier keep a
        // URL built from the previous base.
        Init_ABURL(m_sCDNURL);

        // GameObject.Find returns null when no Selector object exists, and GetComponent then
        // throws, so Initialize must run after a scene with Selector is loaded.
        mgrRes = GameObject.Find("Selector").GetComponent<ResManager>();
    }

    public static void ReStart()
    {
        Debug.Log("============= GLOBAL.Restart() =============");
    }

    /// <summary>
    /// Any platform other than the Windows and Mac editors counts as mobile, including standalone
    /// players.
    /// </summary>
    public static bool IsRunningMobile()
    {
        return !IsRunningWindow() && !IsRunningMac();
    }
    public static bool IsRunningWindow()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor)
            return true;
        return false;
    }
    public static bool IsRunningMac()
    {
        if (Application.platform == RuntimePlatform.OSXEditor)
            return true;
        return false;
    }
    public static bool IsRunningPC()
    {
        return IsRunningWindow() || IsRunningMac();
    }
    public static bool IsRunningiPhone()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            return true;

        return false;
    }
    public static bool IsRunningiPad()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            return true;
        
        return false;
    }
    public static bool IsRunningiOS()
    {
        return IsRunningiPhone() || IsRunningiPad();
    }
    public static bool IsRunningAndroid()
    {
        if (Application.platform == RuntimePlatform.Android)
            return true;
        return false;
    }


    public static void Init_ABURL(string url)
    {
        m_strABURL = url;
    }
    /// <summary>
    /// Both getters read the slot that Set_ABInfo filled for the resource.
    /// </summary>
    public static string Get_ABUrl(eABRES idx)
    {
        return m_ABResInfo[(int)idx].url;
    }
    public static int Get_ABVer(eABRES idx)
    {
        return m_ABResInfo[(int)idx].ver;
    }
    /// <summary>
    /// Builds the URL at call time from the current base and extension: with base B and name "fish"
    /// on Android, the URL is B followed by "fish.Android". Changing the base later does not update
    /// slots that were already filled.
    /// </summary>
    public static void Set_ABInfo(eABRES idx, string name, int ver)
    {
        m_ABResInfo[(int)idx].url = m_strABURL + name + m_strABExt;
        m_ABResInfo[(int)idx].name = name;
        m_ABResInfo[(int)idx].ver = ver;
    }


    /// <summary>
    /// iOS trims the last five characters of persistentDataPath and then its last folder, then
    /// appends Documents and the file name. Android uses the parent of persistentDataPath. Every
    /// other platform uses the parent of dataPath.
    /// </summary>
    public static string GetPathForDocumentsFile(string filename)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            string path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.Length - 5);
            path = path.Substring(0, path.LastIndexOf('/'));
            return System.IO.Path.Combine(System.IO.Path.Combine(path, "Documents"), filename);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            string path = Application.persistentDataPath;
            path = path.Substring(0, path.LastIndexOf('/'));
            return System.IO.Path.Combine(path, filename);
        }

        {
            string path = Application.dataPath;
            path = path.Substring(0, path.LastIndexOf('/'));
            return System.IO.Path.Combine(path, filename);
        }
    }

    public static TextAsset GetBundleDocumentsData(string fileName)
    {
        AssetBundle bundle = AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(eABRES.Doc), GLOBAL.Get_ABVer(eABRES.Doc));
        if (null == bundle)
        {
            Debug.LogError("Error : GetBundleDocumentsData Handle null : " + fileName);
        }

        // Instantiate returns a new copy of the loaded asset, and the caller owns it.
        TextAsset textAsset = (TextAsset)UnityEngine.Object.Instantiate(bundle.Load(fileName, typeof(TextAsset)));

        if (null == textAsset)
        {
            Debug.LogError("Error : Not Found Bundle : " + fileName);
        }

        return textAsset;
    }

    public static GameObject GetBundlePrefabData(eABRES id, string fileName)
    {
        AssetBundle bundle = AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(id), GLOBAL.Get_ABVer(id));
        if (null == bundle)
        {
            Debug.LogError("Error : GetBundlePrefabData Handle null : " + fileName);
        }

        // Loads the asset from the bundle of the given slot and instantiates a scene copy that the
        // caller must destroy.
        GameObject prefab = UnityEngine.Object.Instantiate(bundle.Load(fileName, typeof(GameObject))) as GameObject;

        if (null == prefab)
        {
            Debug.LogError("Error : Not Found Bundle : " + fileName);
        }
        // Renaming removes the "(Clone)" suffix that Unity's Instantiate adds, so the object
        // carries its asset name.
        prefab.name = fileName;

        return prefab;
    }

    // Fish
    public static GameObject GetFishPrefabData(string fishName)
    {
        // Same steps as GetBundlePrefabData, fixed to the Fish bundle slot.
        AssetBundle bundle = AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(eABRES.Fish), GLOBAL.Get_ABVer(eABRES.Fish));
        if (null == bundle)
        {
            Debug.LogError("Error : GetFishPrefabData Handle null : " + fishName);
        }

        GameObject prefab = UnityEngine.Object.Instantiate(bundle.Load(fishName, typeof(GameObject))) as GameObject;

        if (null == prefab)
        {
            Debug.LogError("Error : Not Found Fish : " + fishName);
        }
        prefab.name = fishName;

        return prefab;
    }

    /// <summary>
    /// Same as GetFishPrefabData apart from the log text; it is used for animation asset names.
    /// </summary>
    public static GameObject GetFishAniPrefabData(string fishAniName)
    {
        AssetBundle bundle = AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(eABRES.Fish), GLOBAL.Get_ABVer(eABRES.Fish));
        if (null == bundle)
        {
            Debug.LogError("Error : GetFishAniPrefabData Handle null : " + fishAniName);
        }

        GameObject prefab = UnityEngine.Object.Instantiate(bundle.Load(fishAniName, typeof(GameObject))) as GameObject;

        if (null == prefab)
        {
            Debug.LogError("Error : Not Found Fish Ani: " + fishAniName);
        }
        prefab.name = fishAniName;

        return prefab;
    }
};
