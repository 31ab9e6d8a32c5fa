/*
 * Every frame, places the active UILayoutComponent children after the first one in steps of
 * xOffset and yOffset from the first one's position.
 */
using UnityEngine;

public class UILayout : MonoBehaviour {
	
	public float xOffset = 0;
	public float yOffset = 0;

	private void Update () 
	{
		UILayoutComponent[] layouts = this.GetComponentsInChildren<UILayoutComponent>();
		if(layouts != null && layouts.Length > 1)
		{
			Vector3 oldPos = layouts[0].transform.localPosition;
			int count = 1;
			// With xOffset 10 and the first at x 0, active ones land at 10, then 20; inactive ones
			// are skipped without using up a step.
			for(int i=1; i<layouts.Length; ++i)
			{
				if(layouts[i].isActiveAndEnabled)
				{
					layouts[i].transform.localPosition = new Vector3(oldPos.x + xOffset * count, oldPos.y + yOffset * count, oldPos.z);
					count ++;
				}
			}
		}
	}
}
