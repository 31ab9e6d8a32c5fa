/*
 * Sets a UIInput's default text from Key. When Localizer is not yet initialized, it registers with
 * Localizer.AddPending instead.
 */
using UnityEngine;

public class UILocalizedInput : UILocalized 
{
	public string Key;
	
	public void Start()
	{
		if (!Localizer.INITIALIZED) 
		{
			// put default text so it doesn't say 'null'      
			GetComponent<UIInput>().defaultText = string.Empty;
			Localizer.AddPending(this);
			return;
		}

		handleLocalizerInitialized();
	}

	public override void handleLocalizerInitialized()
	{
		// An empty Key leaves the default text unchanged.
		if (Key.Length != 0) GetComponent<UIInput>().defaultText = LocalizerUtility.Localized(Key);
	}
}
