/*
 * Lazily created single instance that loads prefabs from Resources and gives platform paths for
 * three XML files. Android and iOS keep the files under persistentDataPath, and other platforms
 * place them two folders above dataPath.
 */
using UnityEngine;

public class cFileClass
{
	static string m_sReturnPath;
	public cFileClass()
    {
    }

	private static cFileClass _instance=null;
	
	/// <summary>
	/// Creates the instance on the first call and returns that same instance afterwards.
	/// </summary>
	public static cFileClass GetInstance()
	{   
			if(_instance == null)
			{   
				_instance = new cFileClass();
			}   
			return _instance;
	}

	void Awake()
	{
	}
	
	void Start ()
	{
	}

    /// <summary>
    /// A zero vector keeps the prefab's own scale, and any non-zero component applies the whole
    /// vector, so (2,0,0) sets the scale to (2,0,0). Returns null when Resources.Load finds nothing
    /// at Filename, which is a path relative to a Resources folder.
    /// </summary>
    public GameObject LoadPrefabData(string Filename, Vector3 vscale)
    {
        GameObject prefab = (GameObject)Resources.Load(Filename);
        if (prefab == null) return null;
       
        GameObject obj = (GameObject) UnityEngine.Object.Instantiate(prefab);
        if (vscale.x != 0 || vscale.y != 0 || vscale.z != 0)
        {
             obj.transform.localScale = new Vector3(vscale.x, vscale.y, vscale.z);
        }
        
        return obj;
    }

    public GameObject LoadPrefabData(string Filename)
    {
        GameObject prefab = (GameObject)Resources.Load(Filename);
        if (prefab == null) return null;

        // Returns a new instantiated copy, which the caller owns.
        return (GameObject)UnityEngine.Object.Instantiate(prefab);
    }

    public string GetUserXmlDataPath()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return Application.persistentDataPath+ "/CardUserInfo.xml";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Application.persistentDataPath + "/CardUserInfo.xml";
        }
        else
        {
            // In the editor, where dataPath is the project's Assets folder, going up two levels
            // puts the file in the folder that contains the project.
            return Application.dataPath + "/../../CardUserInfo.xml";
        }
    }
    public string GetOptionXmlDataPath()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return Application.persistentDataPath + "/CardOptionInfo.xml";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Application.persistentDataPath + "/CardOptionInfo.xml";
        }
        else
        {
            return Application.dataPath + "/../../CardOptionInfo.xml";
        }
    }

    public string GetUserXmlLogDataPath()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return Application.persistentDataPath + "/CardLog.xml";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Application.persistentDataPath + "/CardLog.xml";
        }
        else
        {
            return Application.dataPath + "/../../CardLog.xml";
        }
    }
}
