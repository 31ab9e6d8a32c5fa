/*
 * Setting alpha pushes the value to every UIWidget beneath, inactive ones included.
 */
using UnityEngine;

public class WidgetAlpha : MonoBehaviour
{
	public float alpha
	{
		set
		{
			UIWidget[] widgets = GetComponentsInChildren<UIWidget>(true);
			for (int i = 0; i < widgets.Length; i++)
			{
				widgets[i].alpha = value;
			}
		}
	}
}
