/*
 * Shows the rain or snow object that matches GameDataObject's stage weather code: 0 shows neither,
 * 1 shows rain and 2 shows snow.
 */
using UnityEngine;

public class Weather : MonoBehaviour {
	
	public	GameObject	Rain;
	public	GameObject	Snow;
	
	void Start ()
	{
		int	iWeather = GameDataObject.GetInstance().m_iStageWeather;
		
		switch(iWeather)
		{
		case	0 : //맑음
				break;
				
		case	1 : //비
				Rain.SetActive(true);
				break;	
				
		case	2 : //눈
				Snow.SetActive(true);
				break;
		}
	}
	
	public	void	Reset()
	{
		
		// Reset turns both off first, so a change of weather never leaves the old effect visible;
		// Start only activates, so both must already be inactive when it runs.
		Rain.SetActive(false);
		Snow.SetActive(false);
		
		int	iWeather = GameDataObject.GetInstance().m_iStageWeather;
		
		switch(iWeather)
		{
		case	0 : //맑음
				break;
				
		case	1 : //비
				Rain.SetActive(true);
				break;	
				
		case	2 : //눈
				Snow.SetActive(true);
				break;
		}
	}
}
