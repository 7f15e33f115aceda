 /*
  * Resets the assigned draggable panel to its start position when this object receives OnClick.
  */
 using UnityEngine;

public class Refresh : MonoBehaviour {
    
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }

    public Trigger trigger;
    public GameObject RefreshtPanel;

    void OnClick() 
    {
        // RefreshtPanel must be assigned and carry a UIDraggablePanel, or this line throws.
        RefreshtPanel.GetComponent<UIDraggablePanel>().ResetPosition();
    }
}
