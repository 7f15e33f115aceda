/*
 * Builds the index book's collection grid. Each SetIndexBookFish call places one fish model, and
 * fish are paired two to a row prefab. An even index creates a new row and fills Button1, and the
 * following odd index fills Button2 of the row kept in m_Fish2. Each placed fish is recorded in
 * m_IndexBookFishList: Update forces its scale back to 1 every frame, PlayAnimationIndexBookFish
 * starts its swim clip, and ResetIndexBookFishList empties the list. SetIndexBookDetailFish
 * instead moves a hidden model into the detail popup and hands it to SharedObject2.
 */
using UnityEngine;
using System.Collections.Generic;

public class IndexBookSetFish : MonoBehaviour {

	/// <summary>
	/// Row created by the last even index. Odd indices write into its second slot, so calls must
	/// come in index order starting from an even one.
	/// </summary>
	GameObject m_Fish2;
	
	/// <summary>
	/// Every fish passed to SetIndexBookFish, in call order, with its name for building the clip
	/// name.
	/// </summary>
	List<FishData> m_IndexBookFishList = new List<FishData>();
	
	
	void Start(){
		// Default selection until an entry is picked; ClickRewardBtn sends this value.
		SharedObject2.GetInstance().IndexBookSelectObj = "col_000";
	}
	
	void Update(){

		for(int i=0;i<m_IndexBookFishList.Count;i++){
			GameObject serchedFish = m_IndexBookFishList[i].m_FishObj;
			Vector3 nowScale = serchedFish.transform.localScale;
			// Exact float comparison: any scale other than exactly 1 is logged and reset.
			if(nowScale.x==1 && nowScale.y==1 && nowScale.z==1){
				
			}else{
				Debug.Log("index : " + i + " :scale :" + nowScale);
				serchedFish.transform.localScale = new Vector3(1,1,1);
			}
		}
	}
	public void SetIndexBookFish(GameObject indexBookFish,int collectionIndex,string fishName,string collected,string fishID){
		Debug.Log("collectionIndex = "+collectionIndex);
			// fishID must parse as an integer, since Convert.ToInt32 is used for the database
			// lookup.
			cFishInfo cfishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(fishID));
			FishData indexFishlistItem;
			indexFishlistItem.m_FishName = fishName;
			indexFishlistItem.m_FishObj = indexBookFish;
			m_IndexBookFishList.Add(indexFishlistItem);
		
		// Example: indices 0 and 1 share the row named _1, and indices 2 and 3 share _3.
		if(collectionIndex%2==0){
			
			GameObject inFish2 = (GameObject)Instantiate(Resources.Load("2D/Prefebs/ScrollFishList"));	
			m_Fish2 = inFish2;

			inFish2.name = "_"+(collectionIndex+1);
			inFish2.transform.parent = SharedObject2.GetInstance().g_CollectionFishGrid.transform;	
			inFish2.transform.localScale = new Vector3(1,1,1);
			inFish2.transform.localPosition = new Vector3(0,0,0);
			
			// For an uncollected fish in a hidden collection, the label shows the text stored
			// under key 93 of CConvertKorean.KoreaHashTable instead of the fish name.
			bool cheakHiden = GameObject.Find("SceneManager").GetComponent<HidenCollectionTable>().IsHidenCollection(SharedObject2.GetInstance().g_CollectionID);
			if(cheakHiden == true && collected == "N")
			{
				inFish2.transform.Find("Button1").FindChild("LabelName1").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
			}else{
				inFish2.transform.Find("Button1").FindChild("LabelName1").gameObject.GetComponent<UILabel>().text = cfishInfo.m_sKName;
			}
			
			//필요없는 cube child 제거
			for(int i= 0;i< inFish2.transform.Find("Button1").transform.FindChild("Cube1").transform.childCount;i++){
				// Destroy takes effect at the end of the frame, so childCount stays fixed while
				// this loop walks the children by index.
				Destroy(inFish2.transform.Find("Button1").FindChild("Cube1").transform.GetChild(i).gameObject);
			}
			// The model is moved into the slot's cube and reset to the cube's centre, unrotated,
			// at unit scale.
			indexBookFish.transform.parent = inFish2.transform.Find("Button1").transform.FindChild("Cube1").gameObject.transform;
			indexBookFish.transform.localRotation = Quaternion.Euler(0,0,0);   
			indexBookFish.transform.localPosition = new Vector3(0,0,0);
			indexBookFish.transform.localScale = new Vector3(1,1,1);
			// For these three models, the slot cube itself is turned to 0, 90, 270 degrees.
			if(fishName=="f226_11_05" || fishName=="f225_11_04" || fishName=="f167_11_04"){
				inFish2.transform.Find("Button1").transform.FindChild("Cube1").gameObject.transform.localRotation = Quaternion.Euler(0,90,270);
			}
			
			if(collected=="N"){
				// An uncollected fish has the child named by m_sFileName tinted opaque black.
				indexBookFish.transform.Find(cfishInfo.m_sFileName).gameObject.renderer.material.color = new Color(0,0,0,1);
			}
			// The fish id and collected flag are kept on the button through an indexFishComp.
			inFish2.transform.Find("Button1").gameObject.AddComponent<indexFishComp>();
			inFish2.transform.Find("Button1").gameObject.GetComponent<indexFishComp>().id = fishID;
			inFish2.transform.Find("Button1").gameObject.GetComponent<indexFishComp>().collect = collected;

			// When the last fish falls on an even index, its row has no partner, so Button2 and
			// its label and cube are hidden. Example: with 5 fish, index 4 is the last and is
			// even.
			if(collectionIndex== SharedObject2.GetInstance().m_CollectionFishCnt-1){
				inFish2.transform.Find("Button2").gameObject.SetActive(false);
				inFish2.transform.Find("Button2").FindChild("LabelName2").gameObject.SetActive(false);;
				inFish2.transform.Find("Button2").FindChild("Cube2").gameObject.SetActive(false);;
			}
			
		}else{

			// The odd branch fills Button2 of m_Fish2 in the same way, without creating a row.
			bool cheakHiden = GameObject.Find("SceneManager").GetComponent<HidenCollectionTable>().IsHidenCollection(SharedObject2.GetInstance().g_CollectionID);
			if(cheakHiden == true && collected == "N")
			{
				m_Fish2.transform.Find("Button2").FindChild("LabelName2").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["93"].ToString();
			}else{
				m_Fish2.transform.Find("Button2").FindChild("LabelName2").gameObject.GetComponent<UILabel>().text = cfishInfo.m_sKName;
			}
			
			//필요없는 cube child 제거
			for(int i= 0;i< m_Fish2.transform.Find("Button2").FindChild("Cube2").transform.childCount;i++){
				Destroy(m_Fish2.transform.Find("Button2").FindChild("Cube2").transform.GetChild(i).gameObject);
			}
			indexBookFish.transform.parent = m_Fish2.transform.Find("Button2").FindChild("Cube2").gameObject.transform;
			indexBookFish.transform.localRotation = Quaternion.Euler(0,0,0);   
			indexBookFish.transform.localPosition = new Vector3(0,0,0);
			indexBookFish.transform.localScale = new Vector3(1,1,1);
			if(fishName=="f226_11_05" || fishName=="f225_11_04" || fishName=="f167_11_04"){
				m_Fish2.transform.Find("Button2").transform.FindChild("Cube2").gameObject.transform.localRotation = Quaternion.Euler(0,90,270);
			}
			if(collected=="N"){
				indexBookFish.transform.Find(cfishInfo.m_sFileName).gameObject.renderer.material.color = new Color(0,0,0,1);
			}
			
			m_Fish2.transform.Find("Button2").gameObject.AddComponent<indexFishComp>();
			m_Fish2.transform.Find("Button2").gameObject.GetComponent<indexFishComp>().id = fishID;
			m_Fish2.transform.Find("Button2").gameObject.GetComponent<indexFishComp>().collect = collected;
		}
	}
	
	public void SetIndexBookDetailFish(string fishName, GameObject fishObj){
		
		// The popup cube is emptied before fishObj is moved in and reset to its centre.
		GameObject temp3 = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").transform.Find("PanelFishImage").transform.Find("Cube").gameObject;
		for(int i= 0;i< temp3.transform.childCount;i++){
			Destroy(temp3.transform.GetChild(i).gameObject);
		}
		fishObj.transform.parent = temp3.transform;
		fishObj.transform.localRotation = Quaternion.Euler(0,0,0);   
		fishObj.transform.localPosition = new Vector3(0,0,0);
		fishObj.transform.localScale = new Vector3(1,1,1);
		
		// Both branches hide the model. The name decides whether it goes to the first or second
		// loading slot in SharedObject2, and that slot's flag is raised.
		if(fishName=="f226_11_05" || fishName=="f225_11_04" || fishName=="f167_11_04"){
			fishObj.SetActive(false);
			SharedObject2.GetInstance().IndexBookDetailLoadingFish1 = fishObj;
			SharedObject2.GetInstance().IsIndexBookDetailLoadingFish1 = true;
		}else{
			fishObj.SetActive(false);
			SharedObject2.GetInstance().IndexBookDetailLoadingFish2 = fishObj;
			SharedObject2.GetInstance().IsIndexBookDetailLoadingFish2 = true;
		}
		if( SharedObject2.GetInstance().g_IndexBookDetailCollected == "N")
		{
			// The child to tint is found by g_IndexBookDetailFishName, not by fishName.
			fishObj.transform.Find(SharedObject2.GetInstance().g_IndexBookDetailFishName).gameObject.renderer.material.color = new Color(0,0,0,1);
		}
	}
	
	public void PlayAnimationIndexBookFish()
	{
		for(int i=0;i<m_IndexBookFishList.Count;i++){
			Animation targetAnimation = m_IndexBookFishList[i].m_FishObj.animation;
			// The clip name is the fish name plus _fishswim, for example f226_11_05_fishswim.
			targetAnimation.Play(m_IndexBookFishList[i].m_FishName+"_fishswim");
		}
	}
	
	public void ResetIndexBookFishList(){
		m_IndexBookFishList.Clear();
	}
}
