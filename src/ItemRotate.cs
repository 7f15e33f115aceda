using UnityEngine;
[AddComponentMenu("NGUI/Interaction/ItemRotate")]
public class ItemRotate : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,		// Activates when the collider gets left-clicked on
        OnMouseOver,	// Activates when the mouse hovers over the collider
        OnMouseOut,		// Activates when the mouse stops hovering
        OnPress,		// Activates when a finger or mouse is pressed
        OnRelease,		// Activates when a finger or mouse is released
    }
    
    /// <summary>
    /// Activation method.
    /// </summary>

    public Trigger trigger = Trigger.OnClick;

    float rotatex; 
    float rotatey;

    public bool bEnable = true;
    
    public GameObject Parent = null;
    public Quaternion startRot;

	/// <summary>
	/// Rotation builds up across drags; dragging right turns about Y and dragging up turns about Z,
	/// with the signs inverted.
	/// </summary>
	void OnDrag(Vector2 delta)
    {
        GameObject go = Parent;
        if (go != null)
        {
            rotatex += -delta.x;
            rotatey += -delta.y;
            go.transform.localRotation = Quaternion.Euler(0, rotatex, rotatey);

        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            Debug.Log("press");
        }
        else
        {
            Debug.Log("release");
        }
    }
}
