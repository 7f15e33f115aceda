/*
 * Shows a 3D model of the selected item under ItemParent when clicked. It restores the rotation
 * captured in Start, destroys the first existing child, builds a Resources path from the item
 * category (and the gender for costumes), finds the model name through SharedObject2's hash and
 * list, and instantiates it at an offset chosen by category.
 */
using UnityEngine;
using System.Collections;

public class ZoomIn : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	public GameObject ItemParent;
	
	public Quaternion startRot;
	
	void Start()
	{
		startRot = Quaternion.Euler(0,0,0);
		// Captures the parent's initial local rotation so that each click restores it before
		// showing a new model.
		startRot = ItemParent.transform.localRotation;
	}
	
	void OnClick()
	{
		ItemParent.transform.localRotation = startRot;
		
		// Only child 0 is removed, and Destroy takes effect at the end of the frame, so the old
		// and new models coexist until then.
		if (ItemParent.transform.childCount > 0)
		{
			if (ItemParent.transform.GetChild(0).gameObject != null)
				Destroy( ItemParent.transform.GetChild(0).gameObject );
		}
		
		string Gender = SharedObject2.GetInstance().currentItemGender;
		Debug.Log(" itemgender : " + Gender);
		
		string itemPath = string.Empty;
		
		// Categories 0, 4, 5, 6 and 7 each set a subfolder and an offset; any other category
		// leaves itemPath empty, and the click ends after clearing the old model.
		Vector3 PosVector = new Vector3(0f, 0f, 0f);
		
		//Rod/
		if (SharedObject2.GetInstance().currentItemCtg == "0")
		{
			itemPath = "Rod/";
			PosVector = new Vector3(1.25f, -0.72f, -1.35f);
		}
		else if (SharedObject2.GetInstance().currentItemCtg == "4")
		{
			itemPath = "Float/";
			PosVector = new Vector3(0.015f,  -0.03f, 0.06f);
		}
		else if (SharedObject2.GetInstance().currentItemCtg == "5")
		{
			itemPath = "Items/";
			
			// If the gender is neither "1" nor "2", the path stays "Items/" and the model is
			// looked up directly in that folder.
			if (Gender == "1")
				itemPath = itemPath + "Male/01_hat/";
			else if (Gender == "2")
				itemPath = itemPath + "Female/01_hat/";
			
			PosVector = new Vector3(-0.01f,  -1.45f, 0.03f);
		}
		else if (SharedObject2.GetInstance().currentItemCtg == "6")
		{
			itemPath = "Items/";
			
			if (Gender == "1")
				itemPath = itemPath + "Male/03_top/";
			else if (Gender == "2")
				itemPath = itemPath + "Female/03_top/";
			
			PosVector = new Vector3(0f,  -1.12f, 0.03f);
		}
		else if (SharedObject2.GetInstance().currentItemCtg == "7")
		{
			itemPath = "Items/";
			
			if (Gender == "1")
				itemPath = itemPath + "Male/04_pants/";
			else if (Gender == "2")
				itemPath = itemPath + "Female/04_pants/";
			
			PosVector = new Vector3(0.02f,  -0.55f, -0.05f);
		}
		
		if (itemPath == string.Empty) return;
		
		System.Collections.Generic.List<TotalInfo>  ItemListEx = null;
		
		if (SharedObject2.GetInstance().currentItemCtg == "0" || SharedObject2.GetInstance().currentItemCtg == "3" || SharedObject2.GetInstance().currentItemCtg == "4")
		{
			ItemListEx = SharedObject2.GetInstance().equipListEx;
		}
		else if (SharedObject2.GetInstance().currentItemCtg == "5" || SharedObject2.GetInstance().currentItemCtg == "6" || SharedObject2.GetInstance().currentItemCtg == "7")
		{
			ItemListEx = SharedObject2.GetInstance().costumeListEx;
		}
		
		Hashtable EquipHash = null;
		
		if (SharedObject2.GetInstance().currentItemCtg == "0" || SharedObject2.GetInstance().currentItemCtg == "3" || SharedObject2.GetInstance().currentItemCtg == "4")
		{
			EquipHash = SharedObject2.GetInstance().HashEquipEx;
		}
		else if (SharedObject2.GetInstance().currentItemCtg == "5" || SharedObject2.GetInstance().currentItemCtg == "6" || SharedObject2.GetInstance().currentItemCtg == "7")
		{
			EquipHash = SharedObject2.GetInstance().HashCostumeEx;
		}
		
		// Example: for category "6", currentItemID is looked up in HashCostumeEx to get an index
		// into costumeListEx, whose m3DRandering names the model under
		// "3D/Models/Items/Male/03_top/" when the gender is "1".
		int itemArrayPos = System.Convert.ToInt32(EquipHash[(SharedObject2.GetInstance().currentItemID)]);
		
		string itemName = ItemListEx[itemArrayPos].m3DRandering;
		
		string ctgPath = "3D/Models/" + itemPath + itemName;
		
		Debug.Log("ZoomIn Item ctgPath : " + ctgPath);
		
		// Resources.Load returns null when no asset exists at the path, and Instantiate then
		// throws.
		GameObject item = (GameObject)Resources.Load(ctgPath);
		
		GameObject go = (GameObject)Instantiate(item);
		
		// The model is parented first, so the position and rotation set next are relative to
		// ItemParent.
		go.transform.parent = ItemParent.transform;
		
		go.transform.localPosition = PosVector;
		
		go.transform.localRotation = Quaternion.Euler(0, 0, 0);
	}
}
