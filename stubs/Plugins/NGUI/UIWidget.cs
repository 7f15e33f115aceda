// Stand-in for NGUI 2.x widgets (UIWidget, UISprite, UISlicedSprite, UILabel, UITexture) and UIAtlas: they keep their values, nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	// The sprite's pixel size is art that is not here: the widget keeps its scale.
	public void MakePixelPerfect() {}
}

public class UISlicedSprite : UISprite {}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public Color effectColor = Color.black;
}

public class UITexture : UIWidget
{
	public Material material;
}

public class UIAtlas : MonoBehaviour {}
