using UnityEngine;

/// <summary>
/// Sets a fixed two-line text on the label at start, with a newline between.
/// </summary>
public class StringEnterTest : MonoBehaviour {

	public GameObject label;
	
	// Use this for initialization
	void Start () {
		this.label.GetComponent<UILabel>().text = "아하하하\n아하하하";
	}
}
