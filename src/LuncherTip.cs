/*
 * Launcher panel that reads localized launcher text from the Doc bundle and shows a random fish
 * from a fixed list of 14, together with its name and description. Load_LocalText must run before
 * LoadFishLogo, because the coroutine indexes LocalTokenlist; LoadRandomFish calls them in that
 * order, and OnNextFishClick only reruns the coroutine. Each fish is instantiated from the Logo
 * bundle under the drag object, given a looping swim clip named after the fish plus "_fishswim",
 * and handed to DragLuncherFish. The previous fish is destroyed first, and also when the panel is
 * disabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class LuncherTip : MonoBehaviour
{
    public UILabel _tip;
    public UILabel _fileInfo;
    public UILabel _name;
    public UILabel _desc;
    public DragLuncherFish drag;

    GameObject fish;

    int _Index;
    string _strFishName = "f033_05_08";
    string _strAniName = string.Empty;

    /// <summary>
    /// Order matters: the fish at position n pairs with LocalTokenlist entries n+2 for its
    /// description and n+16 for its name.
    /// </summary>
    public string[] fishList = new[]{
                                "f188_08_19"
                                ,"f190_08_21"
                                ,"f065_07_02"
                                ,"f187_08_18"
                                ,"f208_08_24"
                                ,"f164_11_01"
                                ,"f059_06_04"
                                ,"f177_15_01"
                                ,"f166_11_03"
                                ,"f040_05_14"
                                ,"f056_06_01"
                                ,"f229_04_04"
                                ,"f075_07_12"
                                ,"f042_05_16"};

    private CSVReader skill_script = new CSVReader();
    public List<LocalTokenInfo> LocalTokenlist = new List<LocalTokenInfo>();

    void Start()
    {
        _name.gameObject.SetActive(false);
        _desc.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        if (fish)
        {
            Destroy(fish);
        }
    }

    /// <summary>
    /// Each call appends another copy of every row to LocalTokenlist, and the fixed indices below
    /// still read the first copy.
    /// </summary>
    public void Load_LocalText()
    {
        TextAsset textAsset = GLOBAL.GetBundleDocumentsData("Language_Launcher");
        skill_script.parse(textAsset, false);

        // Row 0 of the CSV is skipped, so list index 0 holds the tip text and index 1 holds the
        // file info; only columns 0 to 2 are kept.
        for (int row = 0; row < skill_script.row; row++)
        {
            if (row == 0)
                continue;

            LocalTokenInfo informationInfo = new LocalTokenInfo();

            for (int i = 0; i < skill_script.column; i++)
            {
                string results = string.Empty;
                results = skill_script.get_row_array(row)[i];

                switch (i)
                {
                    case 0: informationInfo.idx = results; break;
                    case 1: informationInfo.kr = results; break;
                    case 2: informationInfo.jp = results; break;
                }
            }
            LocalTokenlist.Add(informationInfo);
        }

        _tip.text = LocalTokenlist[0].kr;
        _fileInfo.text = LocalTokenlist[1].kr;
    }

    public void OnNextFishClick(GameObject obj)
    {
        StartCoroutine(LoadFishLogo());
    }


    /// <summary>
    /// Moves the parent to the origin while reparenting and then restores it, leaving the child at
    /// the parent's origin with identity local rotation; a null prefab returns null.
    /// </summary>
    public GameObject AddChild(GameObject parent, GameObject prefab)
    {
        if (prefab == null)
            return null;

        GameObject go = Instantiate(prefab) as GameObject;

        if (go != null && parent != null)
        {
            Vector3 originalPos = parent.transform.position;
            parent.transform.position = Vector3.zero;

            Transform t = go.transform;
            t.parent = parent.transform;
            t.position = Vector3.zero;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;

            parent.transform.position = originalPos;
        }
        return go;
    }
    public void LoadRandomFish()
    {
        Load_LocalText();
        StartCoroutine(LoadFishLogo());
    }

    IEnumerator LoadFishLogo()
    {
        yield return null;

        // Integer Random.Range excludes 14, giving 0 to 13 to match fishList. The loop rerolls
        // until the pick differs from the last index, and because _Index starts at 0 the first
        // fish is never index 0.
        int _n = Random.Range(0, 14);
        while (_Index == _n)
        {
            _n = Random.Range(0, 14);
        }

        _Index = _n;
        _strFishName = fishList[_n];
        _strAniName = _strFishName + "_fishswim";

        _name.gameObject.SetActive(true);
        _desc.gameObject.SetActive(true);
        // For n = 3 the name comes from LocalTokenlist[19] and the description from [5]; the
        // largest index, 29, needs 30 data rows after the header.
        _name.text = LocalTokenlist[_n + 16].kr;
        _desc.text = LocalTokenlist[_n + 2].kr;

        AssetBundle bundle = AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(eABRES.Logo), GLOBAL.Get_ABVer(eABRES.Logo));
        // Loads the prefab asset itself, and AddChild then creates the scene copy.
        GameObject _fish = bundle.Load(_strFishName, typeof(GameObject)) as GameObject;
        if (_fish != null)
        {
            if (fish)
            {
                Destroy(fish);
            }
            fish = AddChild(drag.gameObject, _fish);
            fish.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
            fish.transform.localScale = new Vector3(250f, 250f, 250f);

            GameObject ani = bundle.Load(_strAniName) as GameObject;
            fish.GetComponent<Animation>().AddClip(ani.GetComponent<Animation>().clip, _strAniName);
            fish.GetComponent<Animation>().wrapMode = WrapMode.Loop;
            fish.GetComponent<Animation>().playAutomatically = true;
            // Makes the added swim clip the default, so Play starts it and the Loop wrap mode
            // repeats it.
            fish.GetComponent<Animation>().clip = fish.animation[_strAniName].clip;
            fish.GetComponent<Animation>().Play();
            if (drag)
            {
                drag.SetFish(fish);
            }
        }
        else
        {
            Debug.LogError("Error : Not Found Fish : " + _strFishName);
        }
    }
}
