/*
 * Start returns DoLoading, which Unity runs as a coroutine. It makes 10×100×100 = 100,000 copies
 * of obj at random points in a ±100 cube. OnGUI shows that count against 100000 and also counts
 * presses of a test button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AsyncLoading : MonoBehaviour 
{
  
  public GameObject obj;

  int number;
  
  int buttonCount;
  
  string loadingStatus = string.Empty;
  
  IEnumerator DoLoading()
  {
    for( int i = 0 ; i < 10 ; i++ )
    {
      for( int j = 0; j < 100; j++ )
      {
        for( int k = 0; k < 100; k++ )
        {
          float x = Random.Range(-100f, 100f);
          float y = Random.Range(-100f, 100f);
          float z = Random.Range(-100f, 100f);
          
          
          
          Object.Instantiate(obj, new Vector3(x, y, z), Quaternion.Euler(0, 0, 0));
          
          number++;
        }
        
        // Yields after every 100 copies, so the work is spread over 1,000 frames.
        yield return null;
      }
    }
  }
  
	IEnumerator Start () 
	{
    return DoLoading();
	}
	
	void OnGUI()
  {
    loadingStatus = "loading : " + number.ToString() + "/100000" + ", Button pressed: " + buttonCount;
  
    GUI.Label(new Rect(0, 0, 256, 32), loadingStatus );
    
    if( GUI.Button(new Rect(0, 48, 256, 32), "Button") == true )
    {
      buttonCount++;
    }
  }
  
}
