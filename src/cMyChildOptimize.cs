/*
 * Each frame, finds the first active panel among equip, use and costume (checked in that order)
 * and, if that panel's grid has children and its clip range y differs from the last processed
 * value, turns each grid child on or off by its local y position. oldHeight holds that last
 * processed value, so an unchanged scroll position skips the work.
 */
using UnityEngine;

public class cMyChildOptimize : MonoBehaviour {

    public int oldHeight;
    public int NewHeight;
    public	bool	 oneLimt;
	// Update is called once per frame
	void   Update () {
        cMyRoomPanel Info = GameObject.Find("MyInfoManager").GetComponent <cMyRoomPanel >();
        if (Info.OEquip.activeSelf)
        {
            GameObject temp = Info.EquipPanel.transform.FindChild("UIGrid").gameObject;
            int tChildCnt = temp.transform.GetChildCount();
            if( tChildCnt == 0 ){
				return;
			}
			float endHeight = Info.EquipPanel.GetComponent<UIPanel>().clipRange.y ; 
            // The cast truncates toward zero, so clip changes smaller than one unit give the same
            // NewHeight and are skipped.
            NewHeight = (int)endHeight;
            if (oldHeight == NewHeight)
            {
                return;
            }
            Optimize(ref temp);
			// oldHeight is shared by all three panels, so switching panels reprocesses the new
			// grid only if its clip y differs from the last grid's.
			oldHeight = NewHeight;
        }
        else if (Info.OUse.activeSelf)
        {
            GameObject temp = Info.UsePanel.transform.FindChild("UIGrid2").gameObject;
            int tChildCnt = temp.transform.GetChildCount();
            if( tChildCnt == 0){
				return;
			}
			float endHeight = Info.UsePanel.GetComponent<UIPanel>().clipRange.y ; 

            NewHeight = (int)endHeight;
            if (oldHeight == NewHeight)
            {
                return;
            }
			Optimize(ref temp );
			oldHeight = NewHeight;
        }
        else if ( Info.OCos.activeSelf)
        {
            GameObject temp = Info.CosPanel.transform.FindChild("UIGrid3").gameObject;
            int tChildCnt = temp.transform.GetChildCount();
            if( tChildCnt == 0 ){
				return;
			}
				
			float endHeight = Info.CosPanel.GetComponent<UIPanel>().clipRange.y ; 
			                    
            NewHeight = (int)endHeight;
			if( oldHeight == NewHeight){
			   return;
		    }

			Optimize(ref temp );
			oldHeight = NewHeight;
        }
			
		
	}

    /// <summary>
    /// Children at y 0 and at y -(count-1)*80 always stay active; the others are active only when
    /// strictly inside (clipY-400, clipY+80). With 10 children and clipY -200, the children at 0
    /// and -720 stay on, plus any with y between -600 and -120 exclusive. tObject's parent must
    /// carry a UIPanel.
    /// </summary>
    public void Optimize(ref GameObject tObject )
    {
		int tChildCnt = tObject.transform.GetChildCount();
		float cliprangY = tObject.transform.parent .GetComponent<UIPanel >().clipRange.y;
		int clipLine = (tChildCnt-1);

		 for (int childs = 0; childs < tChildCnt; childs++)
         {
            GameObject localObj = tObject.transform.GetChild(childs).gameObject;
            float y = localObj.transform.localPosition.y;
            if ((int)y == 0 || (int)y == ( -1*clipLine * 80))
            {
            	tObject.transform.GetChild(childs).gameObject.SetActive(true);
                continue;
            }
            else if ((cliprangY - 400 < y && cliprangY + 80 > y) ) 
            {
                tObject.transform.GetChild(childs).gameObject.SetActive(true);
                

            }
            else
            { 
            	tObject.transform.GetChild(childs).gameObject.SetActive(false);
            }
            
		}
    }
    
}
