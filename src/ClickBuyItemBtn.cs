/*
 * Sends a buy request for the product ID held in the shared object. When a package purchase is
 * pending, it first switches the package flags.
 */
using UnityEngine;

public class ClickBuyItemBtn : MonoBehaviour {
	public bool levelupshop; 
   
   void OnClick()
   {
      PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
      // PackageBuyPopUp sets g_PackageItemBuy. Here it is turned into g_PackagePupUp and cleared,
      // so the flag lasts for one purchase only.
      if(SharedObject2.GetInstance().g_PackageItemBuy == true)
      {
         SharedObject2.GetInstance().g_PackagePupUp = true;
         SharedObject2.GetInstance().g_PackageItemBuy = false;
      }

      ps.SendShopBuyItem(SharedObject2.GetInstance().prod_id, levelupshop);
   }
	
	
}
