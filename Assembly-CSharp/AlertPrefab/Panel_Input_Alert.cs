/*
 * An alert whose text property reads and writes its input's value.
 */
using UnityEngine;

public class Panel_Input_Alert : Panel_Alert
{
	public UIInput input;

	public string text
	{
		get
		{
			return input.value;
		}
		set
		{
			input.value = value;
		}
	}
}
