// Stand-in for the Colorful FX camera effects CC_Grayscale and CC_PhotoFilter (not available here; nothing is rendered).
using UnityEngine;

public class CC_Grayscale : MonoBehaviour
{
}

public class CC_PhotoFilter : MonoBehaviour
{
	public Color color = new Color(1f, 0.5f, 0.2f);
}
