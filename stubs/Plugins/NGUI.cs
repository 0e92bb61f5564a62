// Stand-in for NGUI, the UI library: its widgets hold what the scripts set on them; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
	public float alpha = 1;
}

public class UIButton : MonoBehaviour {
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}

public class UISlider : MonoBehaviour {
	public float value;
}
