/*
 * Loads the game's XML data tables into one lazily created shared object and keeps them in memory
 * for lookup: character, float and fish animations, float objects, fish records, sounds with their
 * audio clips, and stages with their time-of-day settings. InitXmlData runs the loaders in a fixed
 * order. Each loader fetches a text document by name through GLOBAL.GetBundleDocumentsData, parses
 * it into an XmlDocument and walks it depth-first, turning elements into records whose fields are
 * read by attribute position, not by attribute name. Two steps read tables filled by earlier ones:
 * animation clip resolution and audio clip loading. Balance settings are parsed by the public
 * ChildDebugGameDataElement, which writes into this object's balance structs and into the
 * GameDataObject singleton; LoadDebugGameData only starts a coroutine and does not call it. Most
 * lookups use the loop counter 0..Count-1 as a dictionary key, so they expect each table's indices
 * to run contiguously from zero.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class XmlDatabase
{
	/// <summary>
	/// Assigned only inside GetInstance and never cleared, so the tables InitXmlData fills stay for
	/// the life of the process.
	/// </summary>
	private static XmlDatabase _instance = null;
	
	/// <summary>
	/// Returns the single shared instance, creating it on first use. Creation runs only the field
	/// initializers, which make empty collections, so every lookup finds nothing until InitXmlData
	/// has run.
	/// </summary>
	public static XmlDatabase GetInstance()
	{
		if(null == _instance)
		{
			_instance = new XmlDatabase();
		}
		return _instance;
	}
	public cFileClass m_FileClass ;
    /// <summary>
    /// These three public balance values are set by ChildDebugGameDataElement from the
    /// CatchWaitTime, CastingRotateTime and Fish_grage elements respectively.
    /// </summary>
    public stCatchWaitTime m_XmlCatchWaitTime;
    public stCastingRotateTime m_XmlCastingRotateTime;
    public stFish_grage m_XmlFishGrage;
    
    /// <summary>
    /// Each Load...Xml method replaces this reader with a new one over its own document, so
    /// afterwards it refers only to the last document read.
    /// </summary>
    private XmlTextReader reader;

    /// <summary>
    /// Fallback that GetSoundElement returns when no file name matches; it is never assigned in
    /// this class, so that result is the type's default value.
    /// </summary>
    private stSoundInfo sound;
    private stAudioClip audioclip;

    // Animation 로븨
    private Dictionary<int, stAnimation> m_XmlAnimationList = new Dictionary<int, stAnimation>();
    /// <summary>
    /// Clips resolved by LoadAnimationData, keyed by the animation's index; an index is absent when
    /// the male prefab could not be loaded.
    /// </summary>
    private Dictionary<int, stAniObject> m_MaleAnimationList = new Dictionary<int, stAniObject>();
    /// <summary>
    /// Same as the male table, but an index is absent when the female prefab could not be loaded.
    /// </summary>
    private Dictionary<int, stAniObject> m_FemaleAnimationList = new Dictionary<int, stAniObject>();

    // Fish Info 로븨
    private Dictionary<int, cFishInfo> m_XmlFishInfoList = new Dictionary<int, cFishInfo>();
    /// <summary>
    /// Keyed by the order in which Pattern elements were read (0, 1, 2, ...), not by their own
    /// index attribute; filled only by ChildDebugGameDataElement.
    /// </summary>
    private Dictionary<int, stFightingFishPattern> m_XmlFishPatternList = new Dictionary<int, stFightingFishPattern>();

    // Fish Animation 로븨
    private Dictionary<int, stAnimation> m_XmlFishAnimationList = new Dictionary<int, stAnimation>();

    // Float Gimmick Animation 로븨
    private Dictionary<int, stAnimation> m_XmlFloatAnimationList = new Dictionary<int, stAnimation>();

    // Float Info 로븨
    private Dictionary<int, stFloatObject> m_XmlFloatList = new Dictionary<int, stFloatObject>();

    // Sound
    private Dictionary<int, stSoundInfo> m_XmlSoundList = new Dictionary<int, stSoundInfo>();
    /// <summary>
    /// Audio clips keyed by sound index. Only sounds whose clip loaded are present, so the keys
    /// here can have gaps even when the sound table has none.
    /// </summary>
    public Dictionary<int, stAudioClip> m_GameAudioClipList = new Dictionary<int, stAudioClip>();

    // Stage & Set Object
    private List<cMapInfo> m_XmlStageList = new List<cMapInfo>();
    private List<int> m_XmlCharacterInfo = new List<int>();

    private int iStageCount = -1;
    /// <summary>
    /// Slot in cTimeStageinfo of the most recent StageTime element; reset to -1 at each Stage, so
    /// the first StageTime of a stage lands in slot 0.
    /// </summary>
    private int iStageTimeCount = -1;

    /// <summary>
    /// Four scratch slots for the time-of-day entries of the stage being parsed, picked by
    /// iStageTimeCount. Each StageTime element puts a new object in its slot, so a stage parsed
    /// earlier keeps its own objects after the slot is reused.
    /// </summary>
    private cTimeStageInfo[] cTimeStageinfo = new cTimeStageInfo[4];
    

	/// <summary>
	/// Loads every table. The order matters: LoadAnimationData reads the table LoadAnimationXml
	/// fills, and LoadSoundList reads the table LoadSoundXml fills. A second call would add the
	/// same keys again, and Dictionary.Add throws ArgumentException on a duplicate key.
	/// </summary>
	public void InitXmlData()
	{
	    LoadAnimationXml();
        LoadAnimationData();
        LoadFloatXml();
        LoadFloatAnimationXml();
        
        LoadFishInfoXml();
        LoadFishAnimationXml();
        LoadSoundXml();
        LoadSoundList();
		
        LoadStageXml();
        // Balance data is not parsed here; this call only hands a request to the scene's
        // AssetBundleLoad component.
        LoadDebugGameData();
	}

    /// <summary>
    /// Parses the Animation document. Whitespace-only nodes are dropped, and with XmlResolver set
    /// to null no external resources are fetched while loading. The walk starts at the root
    /// element.
    /// </summary>
    private void LoadAnimationXml()
    {
        // A null TextAsset from GetBundleDocumentsData throws NullReferenceException on .text, and
        // the load stops there.
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Animation");//animation
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildAnimationElement(node);
    }

    /// <summary>
    /// Pre-order walk: any element with at least one attribute, the root included, becomes one
    /// animation record, and then its children are visited, so records are added in document order.
    /// Positions are index, male clip name, female clip name, next index, loop flag and
    /// description. An element with fewer than six attributes makes Item return null and throws on
    /// .Value, and a non-numeric index throws FormatException.
    /// </summary>
    private void ChildAnimationElement(XmlNode xnode)
    {
        if(xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;
            
            if(map.Count > 0)
            {
                stAnimation ani = new stAnimation();

                // Example: attributes in the order 7, a, b, 8, 1, x give index 7, male clip a,
                // female clip b, next index 8, looping on and description x.
                ani.m_iIndex = System.Convert.ToInt32(map.Item(0).Value.ToString());
                ani.m_sAnimationName[(int)eAniType.eAniType_Male] = map.Item(1).Value.ToString();
                ani.m_sAnimationName[(int)eAniType.eAniType_Female] = map.Item(2).Value.ToString();
                ani.m_iNextIndex = System.Convert.ToInt32(map.Item(3).Value.ToString());

                // Only the exact string "1" turns looping on; "0", "true" or "1 " all give false.
                string aniloop = map.Item(4).Value.ToString();
                if (aniloop == "1")
                {
                    ani.m_bLoop = true;
                }
                else
                {
                    ani.m_bLoop = false;
                }
                
                ani.m_sDesc = map.Item(5).Value.ToString();

                // Keyed by m_iIndex; a repeated index throws ArgumentException and stops the load.
                AddAnimationData(ani);
            }
        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildAnimationElement(node);
            }
        }
    }
    /// <summary>
    /// For each animation index from 0 to Count-1, looks up the clip by name on the legacy
    /// Animation component of the male prefab and of the female prefab under Resources, and records
    /// each result. Because i is used as a key, the table's keys must be exactly 0..Count-1; with a
    /// gap, m_XmlAnimationList[i] throws KeyNotFoundException. Both prefabs are loaded again on
    /// every pass.
    /// </summary>
    private void LoadAnimationData()
    {
        {
            GameObject go; 
            int iAnimationCount = m_XmlAnimationList.Count;

            for (int i = 0; i < iAnimationCount; i++)
            {
                stAnimation ani = m_XmlAnimationList[i];
    
                // A missing male prefab skips only the male entry; the female half below still
                // runs for the same index.
                go = (GameObject)Resources.Load("3D/Animation/Character/Male/animation_man");
    
                if(null != go)
                {
                    UnityEngine.Animation anim = go.animation;
                    // GetClip returns null when the prefab has no clip with that name, so the
                    // stored entry can hold a null clip instead of being left out.
                    AnimationClip aniclip = anim.GetClip(ani.m_sAnimationName[(int)eAniType.eAniType_Male]);
                    
                    stAniObject maleanimation = new stAniObject();
                    maleanimation.m_iIndex = ani.m_iIndex;
                    maleanimation.m_AniClip = aniclip;
        
                    m_MaleAnimationList.Add(maleanimation.m_iIndex, maleanimation);             // Male
                }
    
                go = (GameObject)Resources.Load("3D/Animation/Character/Female/animation_woman");
    
                // A missing female prefab skips only the female entry; the male entry for this
                // index is already stored.
                if(null == go)
                    continue;
    
                UnityEngine.Animation anim2 = go.animation;
                AnimationClip aniclip2 = anim2.GetClip(ani.m_sAnimationName[(int)eAniType.eAniType_Female]);
                
                stAniObject femaleanimation = new stAniObject();
                femaleanimation.m_iIndex = ani.m_iIndex;
                femaleanimation.m_AniClip = aniclip2;
    
                m_FemaleAnimationList.Add(femaleanimation.m_iIndex, femaleanimation);       // Female
            }
        }
    }

    /// <summary>
    /// Returns the stored clip for iAniIndex from the list that eType selects, or null when nothing
    /// matches or eType is any other value. The loop reads keys 0..Count-1, and each entry's
    /// m_iIndex equals its key, so a match is found when i equals iAniIndex. A key missing below
    /// Count throws KeyNotFoundException. Example: with male keys 0, 1 and 2, a request for 1
    /// returns the clip at key 1 on the second pass.
    /// </summary>
    public AnimationClip GetAnimationOjbect(eAniType eType, int iAniIndex)
    {
        AnimationClip clip = null;

        switch(eType)
        {
            case eAniType.eAniType_Male :
                for(int i = 0; i < m_MaleAnimationList.Count; i++)
                {
                    stAniObject od = m_MaleAnimationList[i];
                    if (od.m_iIndex == iAniIndex)
                    {
                        // od and this indexer read the same entry, because each entry's key is its
                        // m_iIndex.
                        clip = m_MaleAnimationList[od.m_iIndex].m_AniClip;
                        break;
                    }
                }
                break;

            case eAniType.eAniType_Female :
                for(int i = 0; i < m_FemaleAnimationList.Count; i++)
                {
                    stAniObject od = m_FemaleAnimationList[i];
                    if (od.m_iIndex == iAniIndex)
                    {
                        clip = m_FemaleAnimationList[od.m_iIndex].m_AniClip;
                        break;
                    }

                }
                break;
        }

        return clip;
    }

    /// <summary>
    /// A duplicate index throws ArgumentException.
    /// </summary>
    public void AddAnimationData(stAnimation data)
    {
        m_XmlAnimationList.Add(data.m_iIndex,data);
    }

    public int GetAnimationInfoCount()
    {
        return m_XmlAnimationList.Count;
    }

    /// <summary>
    /// Searches keys 0..Count-1 by comparing m_iIndex and returns null when none matches. Entries
    /// are keyed by their own index, so a hit is simply the entry at key iAniIndex when 0 &lt;=
    /// iAniIndex &lt; Count.
    /// </summary>
    public stAnimation GetAnimationInfo(int iAniIndex)
    {
        for(int i = 0; i < m_XmlAnimationList.Count; i++)
        {
            if(m_XmlAnimationList[i].m_iIndex == iAniIndex)
            {
                return m_XmlAnimationList[i];
            }
        }//end : for

        return null;
    }


    /// <summary>
    /// Follows the same loading steps as LoadAnimationXml, over the Float document.
    /// </summary>
    public void LoadFloatXml()
    {
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Float");//floatObject
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildFloatElement(node);
    }

    /// <summary>
    /// Each element with attributes becomes a float record read by position as index, name and
    /// description. An element with fewer than three attributes throws on .Value, and a repeated
    /// index throws ArgumentException in AddFloatInfo.
    /// </summary>
    public void ChildFloatElement(XmlNode xnode)
    {
        if (xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if (map.Count > 0)
            {
                stFloatObject obj = new stFloatObject();

                obj.m_iIndex = Convert.ToInt32(map.Item(0).Value.ToString());
                obj.m_sName = map.Item(1).Value.ToString();                
                obj.m_sDesc = map.Item(2).Value.ToString();

                AddFloatInfo(obj);
            }
        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildFloatElement(node);
            }
        }
    }

    private void AddFloatInfo(stFloatObject pFloat)
    {
        m_XmlFloatList.Add(pFloat.m_iIndex, pFloat);
    }

    /// <summary>
    /// Returns the first float record, in key order 0..Count-1, whose name equals the argument
    /// exactly (case-sensitive), or null when none matches. Keys must be contiguous from 0, or the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    public stFloatObject GetFloatInfo(string name)
    {
        for (int i = 0; i < m_XmlFloatList.Count; i++)
        {
            if ((m_XmlFloatList[i]).m_sName == name)
            {
                return m_XmlFloatList[i];
            }
        }//end : for

        return null;
    }

    /// <summary>
    /// Follows the same loading steps as LoadAnimationXml, over the Float_Animation document.
    /// </summary>
    public void LoadFloatAnimationXml()
    {
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Float_Animation");//floatObjectAnimation
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildFloatAnimationElement(node);
    }

    /// <summary>
    /// Float animations carry a single clip name, which is stored in the male slot; the female slot
    /// is not assigned here. Positions are index, clip name, next index, loop flag and description,
    /// so five attributes are needed.
    /// </summary>
    public void ChildFloatAnimationElement(XmlNode xnode)
    {
        if (xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if (map.Count > 0)
            {
                stAnimation ani = new stAnimation();

                ani.m_iIndex = System.Convert.ToInt32(map.Item(0).Value.ToString());
                ani.m_sAnimationName[(int)eAniType.eAniType_Male] = map.Item(1).Value.ToString();
                ani.m_iNextIndex = System.Convert.ToInt32(map.Item(2).Value.ToString());

                string aniloop = map.Item(3).Value.ToString();
                if (aniloop == "1")
                {
                    ani.m_bLoop = true;
                }
                else
                {
                    ani.m_bLoop = false;
                }

                ani.m_sDesc = map.Item(4).Value.ToString();

                AddFloatAnimationInfo(ani);
            }
        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildFloatAnimationElement(node);
            }
        }
    }

    public void AddFloatAnimationInfo(stAnimation anidata)
    {
        m_XmlFloatAnimationList.Add(anidata.m_iIndex, anidata);
    }

    public int GetFloatAnimationInfoCount()
    {
        return m_XmlFloatAnimationList.Count;
    }

    /// <summary>
    /// Searches like GetAnimationInfo and returns null when nothing matches.
    /// </summary>
    public stAnimation GetFloatAnimationInfo(int iAniIndex)
    {
        for (int i = 0; i < m_XmlFloatAnimationList.Count; i++)
        {
            if (m_XmlFloatAnimationList[i].m_iIndex == iAniIndex)
            {
                return m_XmlFloatAnimationList[i];
            }
        }//end : for

        return null;
    }

    public int GetFishInfoCount()
    {
        return m_XmlFishInfoList.Count;
    }

    /// <summary>
    /// Scans keys 0..Count-1 for a record whose m_iIndex equals iFishIndex, then returns it by that
    /// key. AddFishInfo keys each record by its m_iIndex, so both reads give the same entry.
    /// Returns null when no key below Count matches.
    /// </summary>
    public cFishInfo GetFishInfo(int iFishIndex)
    {
        for (int i = 0; i < m_XmlFishInfoList.Count; i++)
        {
            if (m_XmlFishInfoList[i].m_iIndex == iFishIndex)
            {
                return m_XmlFishInfoList[iFishIndex];
            }
        }
            
        return null;
    }

    /// <summary>
    /// Matches m_sFileName exactly and returns the first hit in key order, so a fish that shares a
    /// file name with a lower-keyed fish is never returned here.
    /// </summary>
    public cFishInfo GetFishInfoByFishID(string fishID)
    {
        for (int i = 0; i < m_XmlFishInfoList.Count; i++)
        {
            if (m_XmlFishInfoList[i].m_sFileName == fishID)
            {
                return m_XmlFishInfoList[m_XmlFishInfoList[i].m_iIndex];
            }
        }

        return null;
    }

    /// <summary>
    /// Keyed by m_iIndex; a duplicate throws ArgumentException.
    /// </summary>
    public void AddFishInfo(cFishInfo fInfo)
    {
        m_XmlFishInfoList.Add(fInfo.m_iIndex, fInfo);
    }
    /// <summary>
    /// Follows the same loading steps as LoadAnimationXml, over the Fish document.
    /// </summary>
    public void LoadFishInfoXml()
    {
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Fish");
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildFishInfoElement(node);
    }

    /// <summary>
    /// Reads 35 attributes by position (0 to 34) from each element that has any, and an element
    /// with fewer throws NullReferenceException. Convert and float.Parse both use the current
    /// culture, so the decimal separator in the data must match it.
    /// </summary>
    private void ChildFishInfoElement(XmlNode xnode)
    {
        if(xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if(map.Count > 0)
            {
                cFishInfo fishinfo = new cFishInfo();

                // index
                fishinfo.m_iIndex = System.Convert.ToInt32(map.Item(0).Value.ToString());
                
                // 물고기 3D 모델 폴더 및 파일명 
                fishinfo.m_sFileName = map.Item(1).Value.ToString();
                
                // 분류
                fishinfo.m_eCategoty 	= (eFishCategory)System.Convert.ToInt32(map.Item(2).Value.ToString());

                fishinfo.m_sKName 		= map.Item(3).Value.ToString();
                fishinfo.m_sEName 		= map.Item(4).Value.ToString();

                // Weight and length bounds are parsed as double and narrowed to float.
                fishinfo.m_fMinWeight	= (float)(System.Convert.ToDouble(map.Item(5).Value.ToString()));
                fishinfo.m_fMaxWeight 	= (float)(System.Convert.ToDouble(map.Item(6).Value.ToString()));

                fishinfo.m_fMinLength 	= (float)(System.Convert.ToDouble(map.Item(7).Value.ToString()));
                fishinfo.m_fMaxLength 	= (float)(System.Convert.ToDouble(map.Item(8).Value.ToString()));
                
                // Rarity, pattern, the three resist values and the aqua pattern must be whole
                // numbers; a value such as 1.5 throws FormatException from Convert.ToInt32.
                fishinfo.m_iRarity		= System.Convert.ToInt32(map.Item(9).Value.ToString());
                fishinfo.m_iPattern		= System.Convert.ToInt32(map.Item(10).Value.ToString());
                
                fishinfo.m_iFireRegist	= System.Convert.ToInt32(map.Item(11).Value.ToString());
                fishinfo.m_iIceRegist	= System.Convert.ToInt32(map.Item(12).Value.ToString());
                fishinfo.m_iEarthRegist	= System.Convert.ToInt32(map.Item(13).Value.ToString());
                
                fishinfo.m_iAquaPattern	= System.Convert.ToInt32(map.Item(14).Value.ToString());

                // 설명
                fishinfo.m_sDesc = map.Item(15).Value.ToString();

                // 모험도감 File Load
                fishinfo.favoritebait = map.Item(16).Value.ToString();
                // Attributes 17 to 33 are stored as text without conversion.
                fishinfo.goldSuply = map.Item(17).Value.ToString();
                fishinfo.liveStage = map.Item(18).Value.ToString();
                fishinfo.m_FishLife = map.Item(19).Value.ToString();
                fishinfo.m_FishStrength = map.Item(20).Value.ToString();
                fishinfo.m_FishMoveSpeed = map.Item(21).Value.ToString();
                fishinfo.m_FishStartTension = map.Item(22).Value.ToString();
                fishinfo.m_FishSbgRecovery = map.Item(23).Value.ToString();
                fishinfo.m_FishType = map.Item(24).Value.ToString();
                fishinfo.m_RageTable = map.Item(25).Value.ToString();
                fishinfo.m_RageValueTable = map.Item(26).Value.ToString();
                fishinfo.m_FishDef = map.Item(27).Value.ToString();
                fishinfo.m_FishReelRes = map.Item(28).Value.ToString();
                fishinfo.m_FishImpact = map.Item(29).Value.ToString();
                fishinfo.min_path = map.Item(30).Value.ToString();
                fishinfo.max_path = map.Item(31).Value.ToString();
                fishinfo.min_speed = map.Item(32).Value.ToString();
                fishinfo.max_speed = map.Item(33).Value.ToString();
                // The last attribute is the only one parsed with float.Parse, and a non-numeric
                // value throws FormatException.
                fishinfo.Tesion_Regi_Descend = float.Parse(map.Item(34).Value.ToString());

                AddFishInfo(fishinfo);
            }
        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildFishInfoElement(node);
            }
        }
    }

    public int GetFishAnimationInfoCount()
    {
        return m_XmlFishAnimationList.Count;
    }

    /// <summary>
    /// Finds the record whose m_iIndex equals iAniIndex among keys 0..Count-1 and returns it by
    /// that key; returns null otherwise.
    /// </summary>
    public stAnimation GetFishAnimationInfo(int iAniIndex)
    {
        for (int i = 0; i < m_XmlFishAnimationList.Count; i++)
        {
            if (m_XmlFishAnimationList[i].m_iIndex == iAniIndex)
            {
                return m_XmlFishAnimationList[iAniIndex];
            }
        }//end : for

        return null;
    }

    public void AddFishAnimationInfo(stAnimation anidata)
    {
        m_XmlFishAnimationList.Add(anidata.m_iIndex, anidata);
    }

    /// <summary>
    /// Follows the same loading steps as LoadAnimationXml, over the Fish_Animation document.
    /// </summary>
    public void LoadFishAnimationXml()
    {
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Fish_Animation");
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildFishAnimationElement(node);
    }

    /// <summary>
    /// Uses the same five-attribute layout as float animations, with the clip name in the male
    /// slot.
    /// </summary>
    private void ChildFishAnimationElement(XmlNode xnode)
    {
        if (xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if (map.Count > 0)
            {
                stAnimation ani = new stAnimation();

                ani.m_iIndex = System.Convert.ToInt32(map.Item(0).Value.ToString());
                ani.m_sAnimationName[(int)eAniType.eAniType_Male] = map.Item(1).Value.ToString();
                ani.m_iNextIndex = System.Convert.ToInt32(map.Item(2).Value.ToString());

                string aniloop = map.Item(3).Value.ToString();
                if (aniloop == "1")
                {
                    ani.m_bLoop = true;
                }
                else
                {
                    ani.m_bLoop = false;
                }

                ani.m_sDesc = map.Item(4).Value.ToString();

                AddFishAnimationInfo(ani);
            }
        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildFishAnimationElement(node);
            }
        }
    }

    private void ChildCharacterElement(XmlNode xnode)
    {
        if (xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if (map.Count > 0)
            {
                GameDataObject.GetInstance().m_iLevel = System.Convert.ToInt32(map.Item(0).Value.ToString());
                GameDataObject.GetInstance().m_iAttack = System.Convert.ToInt32(map.Item(1).Value.ToString());
                GameDataObject.GetInstance().m_iMagic = System.Convert.ToInt32(map.Item(2).Value.ToString());
                GameDataObject.GetInstance().m_iControl = System.Convert.ToInt32(map.Item(3).Value.ToString());
                GameDataObject.GetInstance().m_iHp = System.Convert.ToInt32(map.Item(4).Value.ToString());
                GameDataObject.GetInstance().m_iLuck = System.Convert.ToInt32(map.Item(5).Value.ToString());
            }

        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildCharacterElement(node);
            }
        }
    }

    /// <summary>
    /// Follows the same loading steps over the Stage document; the walk starts with no current
    /// stage.
    /// </summary>
    private void LoadStageXml()
    {
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Stage");
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildStageElement(node, null);
    }

    /// <summary>
    /// Walks the stage tree and carries the current cMapInfo down to children. A Stage element
    /// starts a new record and resets the slot counter. Each StageTime under it fills the next of
    /// four slots and attaches that slot to the stage. Sun, Rain and Snow elements write lighting
    /// into the StageTime read most recently. Because an element is handled before its children,
    /// this order works; other element names are ignored, but their children are still visited.
    /// </summary>
    private void ChildStageElement(XmlNode xnode, cMapInfo info)
    {
        if(xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;
                        
            // Sibling Stage elements each receive their parent's info, which is null at the top,
            // so each one gets its own new record.
            if (xnode.Name == "Stage")
            {
                if (map.Count > 0)
                {
                    if (null == info)
                    {
                        info = new cMapInfo();
                    }

                    // Only the first attribute, the stage index, is read from a Stage element.
                    info.m_iIndex = Convert.ToInt32(map.Item(0).Value.ToString());

                    // The record is added before its StageTime children are read; they fill this
                    // same object through info.
                    m_XmlStageList.Add(info);
                    
                    iStageTimeCount = -1;
                }
            }
            else if (xnode.Name == "StageTime")
            {
                if (map.Count > 0)
                {
                    // A stage can hold at most four StageTime elements: a fifth moves to slot 4
                    // and throws IndexOutOfRangeException. A StageTime outside any Stage throws
                    // NullReferenceException where it reaches info below.
                    iStageTimeCount++;

                    cTimeStageinfo[iStageTimeCount] = new cTimeStageInfo();

                    // Positions: 0 index, 1 and 2 names, 3 entry level, 4 to 9 world effects, 10
                    // back image, 11 ground, 12 to 16 cloud effects, 17 wave type, 18 boss fish
                    // index, 19 water, so 20 attributes are needed.
                    cTimeStageinfo[iStageTimeCount].m_iIndex = Convert.ToInt32(map.Item(0).Value.ToString());

                    cTimeStageinfo[iStageTimeCount].m_sKrName = map.Item(1).Value.ToString();
                    cTimeStageinfo[iStageTimeCount].m_sEnName = map.Item(2).Value.ToString();

                    cTimeStageinfo[iStageTimeCount].m_iEnterLevel = Convert.ToInt32(map.Item(3).Value.ToString());

                    cTimeStageinfo[iStageTimeCount].m_stWorldEffect[(int)eWeatherType.sun].m_sEffectName = map.Item(4).Value.ToString();         // sun
                    cTimeStageinfo[iStageTimeCount].m_stWorldEffect[(int)eWeatherType.rain].m_sEffectName = map.Item(5).Value.ToString();        // rain
                    cTimeStageinfo[iStageTimeCount].m_stWorldEffect[(int)eWeatherType.wind].m_sEffectName = map.Item(6).Value.ToString();        // wind1
                    cTimeStageinfo[iStageTimeCount].m_stWorldEffect[(int)eWeatherType.snow].m_sEffectName = map.Item(7).Value.ToString();        // wind2
                    cTimeStageinfo[iStageTimeCount].m_stWorldEffect[(int)eWeatherType.leaves].m_sEffectName = map.Item(8).Value.ToString();      // leaves
                    cTimeStageinfo[iStageTimeCount].m_stWorldEffect[(int)eWeatherType.sakura].m_sEffectName = map.Item(9).Value.ToString();      // sakura

                    cTimeStageinfo[iStageTimeCount].m_sBackImageName = map.Item(10).Value.ToString();
                    cTimeStageinfo[iStageTimeCount].m_sGroundName = map.Item(11).Value.ToString();

                    // Cloud effects have no sakura entry, so positions 12 to 16 fill five weather
                    // slots where the world effects fill six.
                    cTimeStageinfo[iStageTimeCount].m_stCloudEffect[(int)eWeatherType.sun].m_sEffectName = map.Item(12).Value.ToString();       // sun
                    cTimeStageinfo[iStageTimeCount].m_stCloudEffect[(int)eWeatherType.rain].m_sEffectName = map.Item(13).Value.ToString();      // rain
                    cTimeStageinfo[iStageTimeCount].m_stCloudEffect[(int)eWeatherType.wind].m_sEffectName = map.Item(14).Value.ToString();      // wind1
                    cTimeStageinfo[iStageTimeCount].m_stCloudEffect[(int)eWeatherType.snow].m_sEffectName = map.Item(15).Value.ToString();      // wind2
                    cTimeStageinfo[iStageTimeCount].m_stCloudEffect[(int)eWeatherType.leaves].m_sEffectName = map.Item(16).Value.ToString();    // leaves

                    // Wave type and boss fish index must be whole numbers, or Convert.ToInt32
                    // throws FormatException.
                    cTimeStageinfo[iStageTimeCount].m_iWaveType = Convert.ToInt32(map.Item(17).Value.ToString());

                    cTimeStageinfo[iStageTimeCount].m_iTargetBossFishIndex = Convert.ToInt32(map.Item(18).Value.ToString());
                    cTimeStageinfo[iStageTimeCount].m_stWater = map.Item(19).Value.ToString();

                    // The stage and the scratch slot now refer to the same object, so Sun, Rain
                    // and Snow children written through the slot also reach the stage.
                    info.m_TimeStageInfo[iStageTimeCount] = cTimeStageinfo[iStageTimeCount];
                }
            }
            else if (xnode.Name == "Sun")          //sun
            {
                // Writes to the StageTime at iStageTimeCount, so a Sun element must follow a
                // StageTime in the same stage; directly after a Stage the slot is -1 and the
                // access throws. There is no attribute count check here. Nine values are read:
                // light r, g and b, range, intensity, then camera r, g, b and a. Range must be a
                // whole number, while intensity accepts decimals.
                cTimeStageinfo[iStageTimeCount].m_stSun.m_LightColor.r = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSun.m_LightColor.g = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSun.m_LightColor.b = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSun.m_iRange = Convert.ToInt32(map.Item(3).Value.ToString());
                cTimeStageinfo[iStageTimeCount].m_stSun.m_iIntensity = Convert.ToSingle(map.Item(4).Value.ToString());

                cTimeStageinfo[iStageTimeCount].m_stSun.CameraColor.r = (float)(Convert.ToDouble(map.Item(5).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSun.CameraColor.g = (float)(Convert.ToDouble(map.Item(6).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSun.CameraColor.b = (float)(Convert.ToDouble(map.Item(7).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSun.CameraColor.a = (float)(Convert.ToDouble(map.Item(8).Value.ToString()));
            }
            else if (xnode.Name == "Rain")          //rain
            {
                // Uses the same nine-attribute layout as Sun, written to the rain settings of the
                // current StageTime.
                cTimeStageinfo[iStageTimeCount].m_stRain.m_LightColor.r = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stRain.m_LightColor.g = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stRain.m_LightColor.b = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stRain.m_iRange = Convert.ToInt32(map.Item(3).Value.ToString());
                cTimeStageinfo[iStageTimeCount].m_stRain.m_iIntensity = Convert.ToSingle(map.Item(4).Value.ToString());

                cTimeStageinfo[iStageTimeCount].m_stRain.CameraColor.r = (float)(Convert.ToDouble(map.Item(5).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stRain.CameraColor.g = (float)(Convert.ToDouble(map.Item(6).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stRain.CameraColor.b = (float)(Convert.ToDouble(map.Item(7).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stRain.CameraColor.a = (float)(Convert.ToDouble(map.Item(8).Value.ToString()));
            }
            else if (xnode.Name == "Snow")          //snow
            {
                // Uses the same nine-attribute layout as Sun, written to the snow settings of the
                // current StageTime.
                cTimeStageinfo[iStageTimeCount].m_stSnow.m_LightColor.r = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSnow.m_LightColor.g = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSnow.m_LightColor.b = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSnow.m_iRange = Convert.ToInt32(map.Item(3).Value.ToString());
                cTimeStageinfo[iStageTimeCount].m_stSnow.m_iIntensity = Convert.ToSingle(map.Item(4).Value.ToString());

                cTimeStageinfo[iStageTimeCount].m_stSnow.CameraColor.r = (float)(Convert.ToDouble(map.Item(5).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSnow.CameraColor.g = (float)(Convert.ToDouble(map.Item(6).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSnow.CameraColor.b = (float)(Convert.ToDouble(map.Item(7).Value.ToString()));
                cTimeStageinfo[iStageTimeCount].m_stSnow.CameraColor.a = (float)(Convert.ToDouble(map.Item(8).Value.ToString()));
            }
        }
        
        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildStageElement(node, info);
            }
        }
    }

    /// <summary>
    /// Searches the stage list linearly by m_iIndex, so stage indices need not be contiguous.
    /// Returns the first match or null.
    /// </summary>
    public cMapInfo GetMapInfo(int iIndex)
    {
        for (int i = 0; i < m_XmlStageList.Count; i++)
        {
            if (m_XmlStageList[i].m_iIndex == iIndex)
            {
                return m_XmlStageList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Runs only when SharedObject2 reports asset-bundle mode. It finds the GameObject named
    /// SceneManager and asks its AssetBundleLoad component to start the balance coroutine. If no
    /// such object exists, GameObject.Find returns null and GetComponent throws
    /// NullReferenceException.
    /// </summary>
    private void LoadDebugGameData()
    {
        if (SharedObject2.GetInstance().m_IsAssetBundle)
        {
            GameObject go = GameObject.Find("SceneManager");
            AssetBundleLoad managerScript = go.GetComponent<AssetBundleLoad>();

            managerScript.SetCoroutineFuntion("Xml", "balance", -1, 0);
        }
    }

    /// <summary>
    /// Walks a balance document and dispatches on element name. CatchWaitTime, CastingRotateTime,
    /// Fish_grage and Pattern need at least one attribute; the other names read by position without
    /// a count check, so a short element throws. When a name repeats, the last one read wins,
    /// except for Pattern, which appends. Unknown names are ignored, but their children are still
    /// visited.
    /// </summary>
    public void ChildDebugGameDataElement(XmlNode xnode)
    {
        if (xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if (xnode.Name == "CatchWaitTime")
            {

                if (map.Count > 0)
                {
                    m_XmlCatchWaitTime.m_fCatchWaitTime_min     = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                    m_XmlCatchWaitTime.m_fCatchWaitTime_max     = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));

                    m_XmlCatchWaitTime.m_fCatchFake_min         = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                    m_XmlCatchWaitTime.m_fCatchFake_max         = (float)(Convert.ToDouble(map.Item(3).Value.ToString()));

                    m_XmlCatchWaitTime.m_fCatchDamage_1         = (float)(Convert.ToDouble(map.Item(4).Value.ToString()));
                    m_XmlCatchWaitTime.m_fCatchDamage_2         = (float)(Convert.ToDouble(map.Item(5).Value.ToString()));
                    m_XmlCatchWaitTime.m_fCatchDamage_3         = (float)(Convert.ToDouble(map.Item(6).Value.ToString()));
                    m_XmlCatchWaitTime.m_fCatchDamage_4         = (float)(Convert.ToDouble(map.Item(7).Value.ToString()));

                    m_XmlCatchWaitTime.m_fCatchMaxTime          = (float)(Convert.ToDouble(map.Item(8).Value.ToString()));
                }
            }
            else if (xnode.Name == "CastingRotateTime")
            {
                if (map.Count > 0)
                {
                    m_XmlCastingRotateTime.m_fCastingRotateTime = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                }
            }
            else if (xnode.Name == "Fish_grage")
            {
                if (map.Count > 0)
                {
                    m_XmlFishGrage.m_fFish_Grade_1 = (float)Convert.ToDouble(map.Item(0).Value.ToString());
                    m_XmlFishGrage.m_fFish_Grade_2 = (float)Convert.ToDouble(map.Item(1).Value.ToString());
                    m_XmlFishGrage.m_fFish_Grade_3 = (float)Convert.ToDouble(map.Item(2).Value.ToString());
                    m_XmlFishGrage.m_fFish_Grade_4 = (float)Convert.ToDouble(map.Item(3).Value.ToString());
                    m_XmlFishGrage.m_fFish_Grade_5 = (float)Convert.ToDouble(map.Item(4).Value.ToString());

                }
            }
            else if (xnode.Name == "Pattern") {
                 
                if (map.Count > 0)
                {
                    // Sixteen positional attributes: index, four state percentages, min and max
                    // times for each of the four states, two tension factors and the hide
                    // accumulation value.
                    stFightingFishPattern p;
                    p = new stFightingFishPattern();

                    p.m_iIndex = Convert.ToInt32(map.Item(0).Value.ToString());

                    p.m_fNormalPercent = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                    p.m_fRagePercent = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                    p.m_fCrazyPercent = (float)(Convert.ToDouble(map.Item(3).Value.ToString()));
                    p.m_fHidePercent = (float)(Convert.ToDouble(map.Item(4).Value.ToString()));

                    p.m_fNormalMinTime = (float)(Convert.ToDouble(map.Item(5).Value.ToString()));
                    p.m_fNormalMaxTime = (float)(Convert.ToDouble(map.Item(6).Value.ToString()));

                    p.m_fRageMinTime = (float)(Convert.ToDouble(map.Item(7).Value.ToString()));
                    p.m_fRageMaxTime = (float)(Convert.ToDouble(map.Item(8).Value.ToString()));

                    p.m_fCrazyMinTime = (float)(Convert.ToDouble(map.Item(9).Value.ToString()));
                    p.m_fCrazyMaxTime = (float)(Convert.ToDouble(map.Item(10).Value.ToString()));

                    p.m_fHideMinTime = (float)(Convert.ToDouble(map.Item(11).Value.ToString()));
                    p.m_fHideMaxTime = (float)(Convert.ToDouble(map.Item(12).Value.ToString()));

                    p.m_fNormalTensionFactor = (float)(Convert.ToDouble(map.Item(13).Value.ToString()));
                    p.m_fRageTensionFactor = (float)(Convert.ToDouble(map.Item(14).Value.ToString()));

                    p.m_fHideAccumValue = (float)(Convert.ToDouble(map.Item(15).Value.ToString()));

                    // The key is the table size before adding, so the n-th Pattern read, counting
                    // from 0, gets key n whatever its index attribute says. Example: Patterns with
                    // index attributes 5, 2 and 9 get keys 0, 1 and 2. Walking another document
                    // appends after the existing keys instead of replacing them.
                    m_XmlFishPatternList.Add(m_XmlFishPatternList.Count, p);
                }
            }

            else if (xnode.Name == "Health_point")
            {

                // From here on, each branch writes straight into fields of
                // GameDataObject.GetInstance(), calling it once per field.
                GameDataObject.GetInstance().m_fWeightrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fLengthrevision = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_fRarityrevision = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                GameDataObject.GetInstance().m_fPlayerlevelrevision = (float)(Convert.ToDouble(map.Item(3).Value.ToString()));
            }
            else if (xnode.Name == "Damage")
            {
                GameDataObject.GetInstance().m_fAttackrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fPlayerhprevision = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
            }
            else if (xnode.Name == "Critical_per")
            {
                GameDataObject.GetInstance().m_fControlrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_CriTimer = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
            }
            else if (xnode.Name == "Tension_plus")
            {
                GameDataObject.GetInstance().m_fTensionWeightrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fTensionLengthrevision = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_fTensionRarityrevision = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
            }
            else if (xnode.Name == "Tension_minus")
            {
                GameDataObject.GetInstance().m_fTensionAllrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
            }
            else if (xnode.Name == "Reel_lock")
            {
                GameDataObject.GetInstance().m_fReelWeightrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fReelLengthrevision = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_fReelRarityrevision = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                GameDataObject.GetInstance().m_fReelAllrevision = (float)(Convert.ToDouble(map.Item(3).Value.ToString()));
            }
            else if (xnode.Name == "Distance_minus")
            {
                GameDataObject.GetInstance().m_fSecrevision = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fDistanceMinusRarityrevision = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_fDistanceMinusGraderevision = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                GameDataObject.GetInstance().m_fDistanceMinusMinusrevision = (float)(Convert.ToDouble(map.Item(3).Value.ToString()));
            }
            else if (xnode.Name == "Distance_plus")
            {
                GameDataObject.GetInstance().m_fDistancePlusGraderevision1 = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fDistancePlusRarityrevision1 = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_fDistancePlusGraderevision2 = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
                GameDataObject.GetInstance().m_fDistancePlusRarityrevision2 = (float)(Convert.ToDouble(map.Item(3).Value.ToString()));
                GameDataObject.GetInstance().m_fDistancePlusGraderevision3 = (float)(Convert.ToDouble(map.Item(4).Value.ToString()));
                GameDataObject.GetInstance().m_fDistancePlusRarityrevision3 = (float)(Convert.ToDouble(map.Item(5).Value.ToString()));
            }
            else if (xnode.Name == "Tension_shake")
            {
                GameDataObject.GetInstance().m_fShakeDefault = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fShakeGraderevision = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_fShakeRarityrevision = (float)(Convert.ToDouble(map.Item(2).Value.ToString()));
            }
            else if (xnode.Name == "Distance")
            {
                GameDataObject.GetInstance().m_fDistanceValue = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_fBreakLine = (float)(Convert.ToDouble(map.Item(1).Value.ToString()));
            }
            else if (xnode.Name == "Reel_Speed")
            {
                GameDataObject.GetInstance().m_ReelSpeed = (float)(Convert.ToDouble(map.Item(0).Value.ToString()));
            }
            else if (xnode.Name == "Tension_start")
            {
                GameDataObject.GetInstance().m_GradeRevision = Convert.ToSingle(map.Item(0).Value.ToString());
                GameDataObject.GetInstance().m_RarityRevision = Convert.ToSingle(map.Item(1).Value.ToString());
            }
            else if (xnode.Name == "Tension")
            {
                GameDataObject.GetInstance().m_TensionMinValue = Convert.ToSingle(map.Item(0).Value.ToString());
                GameDataObject.GetInstance().m_TensionMaxValue = Convert.ToSingle(map.Item(1).Value.ToString());
                GameDataObject.GetInstance().m_TensionExtra = Convert.ToSingle(map.Item(2).Value.ToString());
            }
            else if (xnode.Name == "Reel_Damage_Angle")
            {
                GameDataObject.GetInstance().m_ReelDamageAngle = Convert.ToSingle(map.Item(0).Value.ToString());
            }
            else if (xnode.Name == "Perfect_Hold_Realtime")
            {
                // The value is parsed as a float and then cast to int, which truncates toward
                // zero: 2.9 becomes 2 and -1.5 becomes -1.
                GameDataObject.GetInstance().m_PerpectHoldRealTime = (int)Convert.ToSingle((map.Item(0).Value.ToString()));
            }
            else if (xnode.Name == "Perfect_Hold_Realization_Angle")
            {
                // Truncated to int the same way as the hold time.
                GameDataObject.GetInstance().m_HoldAngle = (int)Convert.ToSingle((map.Item(0).Value.ToString()));
            }
            else if (xnode.Name == "Fish_Miving_Speed")
            {
                GameDataObject.GetInstance().m_FishMoveSpeedNormal = Convert.ToSingle((map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_FishMoveSpeedRage = Convert.ToSingle((map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_FishMoveSpeedCreazy = Convert.ToSingle((map.Item(2).Value.ToString()));
            }
            else if (xnode.Name == "Tension_minimam_Ending")
            {
                GameDataObject.GetInstance().m_FishLimitLowTensionTime = Convert.ToSingle((map.Item(0).Value.ToString()));
            }
            else if (xnode.Name == "High_Tension")
            {
                GameDataObject.GetInstance().m_HighTensionValue = Convert.ToSingle((map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_HighTensionBaseDamage = Convert.ToSingle((map.Item(1).Value.ToString()));
            }
            else if (xnode.Name == "Fishing_Warning")
            {
                // All three angles are truncated toward zero when cast to int.
                GameDataObject.GetInstance().m_MaxAngle = (int)Convert.ToSingle((map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_MaxAngle1 = (int)Convert.ToSingle((map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_MaxAngle2 = (int)Convert.ToSingle((map.Item(2).Value.ToString()));
            }
            else if (xnode.Name == "Fish_Recovery_Dec")
            {
                GameDataObject.GetInstance().m_FishSubRecovery = Convert.ToSingle((map.Item(0).Value.ToString()));
                GameDataObject.GetInstance().m_FishNormalRecovery = Convert.ToSingle((map.Item(1).Value.ToString()));
                GameDataObject.GetInstance().m_FriendRaidSubRecovery = Convert.ToSingle((map.Item(2).Value.ToString()));
                GameDataObject.GetInstance().m_FriendRaidNormalRecovery = Convert.ToSingle((map.Item(3).Value.ToString()));
            }
			
        }
        
        
        
        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildDebugGameDataElement(node);
            }
        }
    }

    /// <summary>
    /// Looks up by read order, not by the Pattern index attribute. An unknown key throws
    /// KeyNotFoundException instead of returning a default.
    /// </summary>
    public stFightingFishPattern GetXmlFishPattern(int iIndex)
    {
        return m_XmlFishPatternList[iIndex];
    }

    
    #region .sound
	
	/// <summary>
	/// Follows the same loading steps as LoadAnimationXml, over the Sounds document.
	/// </summary>
	private void LoadSoundXml()
    {
        TextAsset bindata = GLOBAL.GetBundleDocumentsData("Sounds");
        TextReader tr = new StringReader(bindata.text);

        reader = new XmlTextReader(tr);
        reader.WhitespaceHandling = WhitespaceHandling.None;
        reader.XmlResolver = null;

        XmlDocument xdoc = new XmlDocument();
        xdoc.Load(reader);
        XmlNode node = xdoc.DocumentElement;

        ChildSoundElement(node);
    }

    /// <summary>
    /// Each element with attributes becomes a sound record read as index, file name, loop flag and
    /// description; looping is on only for the exact string "1". Records are keyed by index, so a
    /// repeated index throws ArgumentException.
    /// </summary>
    private void ChildSoundElement(XmlNode xnode)
    {
        if (xnode.NodeType == XmlNodeType.Element)
        {
            XmlNamedNodeMap map = xnode.Attributes;

            if (map.Count > 0)
            {
                stSoundInfo s = new stSoundInfo();

                s.m_iIndex = System.Convert.ToInt32(map.Item(0).Value.ToString());
                s.m_sFileName = map.Item(1).Value.ToString();

                string aniloop = map.Item(2).Value.ToString();
                if (aniloop == "1")
                {
                    s.m_bLoop = true;
                }
                else
                {
                    s.m_bLoop = false;
                }

                s.m_sDesc = map.Item(3).Value.ToString();

                this.m_XmlSoundList.Add(s.m_iIndex, s);
            }
        }

        if (xnode.HasChildNodes)
        {
            for (XmlNode node = xnode.FirstChild; node != null; node = node.NextSibling)
            {
                ChildSoundElement(node);
            }
        }
    }

    public int GetSoundListCount()
    {
        return this.m_XmlSoundList.Count;
    }

    /// <summary>
    /// Returns the first sound, in key order 0..Count-1, whose file name matches exactly; otherwise
    /// returns the unassigned sound field. Keys must run contiguously from 0, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public stSoundInfo GetSoundElement(string SoundFilename)
    {
        for (int i = 0; i < GetSoundListCount(); i++)
        {
            if (m_XmlSoundList[i].m_sFileName == SoundFilename)
            {
                return m_XmlSoundList[i];
            }
        }

        return sound; 
    }

    /// <summary>
    /// Returns the file name of the sound whose m_iIndex is iIdx, or an empty string when none
    /// matches.
    /// </summary>
    public string GetSoundNameByIndex(int iIdx)
    {
        string strName = string.Empty;

        for (int i = 0; i < GetSoundListCount(); i++)
        {
            if (m_XmlSoundList[i].m_iIndex == iIdx)
                return m_XmlSoundList[i].m_sFileName;
        }

        return strName;
    }

    //! Audio Clip Load
    public void LoadSoundList()
    {
        int count = GetSoundListCount();

        for (int i = 0; i < count; i++)
        {
            stAudioClip audioClip = new stAudioClip();

             // This step makes two passes over the sound table, one for the name and one for the
             // record.
             stSoundInfo soundIfno = GetSoundElement(GetSoundNameByIndex(i));

            string soundFile = soundIfno.m_sFileName;

            string soundPath = "Sounds/" + soundFile;

            // The as cast gives null both when nothing exists at that path and when the asset is
            // not an AudioClip; either way the sound is left out of m_GameAudioClipList, not
            // stored with a null clip.
            audioClip.m_AudioClip = Resources.Load(soundPath) as AudioClip;

            if (null == audioClip.m_AudioClip)
                continue;

            // Name and index come from the sound record, so the two GetSoundClip overloads match
            // the sound table's file names and indices.
            audioClip.m_sAudioClipName = soundFile;
            audioClip.m_iIndex = soundIfno.m_iIndex;

            m_GameAudioClipList.Add(soundIfno.m_iIndex, audioClip);
        }//end : for
    }

    /// <summary>
    /// The lookups walk every entry in the clip dictionary, so gaps in its keys are skipped. With
    /// no match, they return the audioclip field, which this file never assigns.
    /// </summary>
    public stAudioClip GetSoundClip(string clipname)
    {
        // Returns the first clip whose name equals clipname, in the dictionary's enumeration
        // order.
        foreach (stAudioClip clip in m_GameAudioClipList.Values)
        {
            if (clip.m_sAudioClipName == clipname)
            {
                return clip;
            }
        }
        return audioclip;
    }

    public stAudioClip GetSoundClip(int iIndex)
    {
        // Each clip's m_iIndex equals its key, so this finds the same entry a key lookup would,
        // but it returns the fallback instead of throwing for a missing index.
        foreach (stAudioClip clip in m_GameAudioClipList.Values)
        {
            if (clip.m_iIndex == iIndex)
            {
                return clip;
            }
        }

        return audioclip;
    }
	
	#endregion
	
	
}
