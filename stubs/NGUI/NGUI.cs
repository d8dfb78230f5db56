// Stand-in for NGUI's widgets, panel and button: only the values the scripts read and write.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public float alpha = 1f;
	public int depth;
}

public class UISprite : UIWidget {
}

public class UILabel : UIWidget {
	public string text = "";
}

public class UIPanel : MonoBehaviour {
}

public class UIButton : MonoBehaviour {
	public Color defaultColor = Color.white;

	// Nothing is drawn here, so there is no tint to move towards defaultColor.
	public void UpdateColor(bool shouldBeEnabled, bool immediate) {
	}
}
