/*
 * Fills a UILabel, a UI Text, or both on this object with the localized Key. While Localizer is
 * not initialized, it blanks them and registers through Localizer.AddPending.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILocalizedLabel : UILocalized 
{
	public string Key;
	
	public void Start()
	{
		UILabel uiLabel = GetComponent<UILabel>();
        Text text = GetComponent<Text>();
        
		if (!Localizer.INITIALIZED) 
		{
			// put default text so it doesn't 
			// say the Key before init is done.
			if (uiLabel != null) uiLabel.text = string.Empty;
			if (text != null) text.text = string.Empty;
			Localizer.AddPending(this);
			return;
		}

		handleLocalizerInitialized();
	}

	public override void handleLocalizerInitialized()
	{
		// The components are fetched again rather than kept from Start, so this method works on
		// its own when it is called outside Start.
		UILabel uiLabel = GetComponent<UILabel>();
        Text text = GetComponent<Text>();
        
		// With an empty Key, any text already set, including the blank from Start, stays as it is.
		if (Key.Length != 0)
        {
            if (uiLabel != null) uiLabel.text = LocalizerUtility.Localized(Key);
            if (text != null) text.text = LocalizerUtility.Localized(Key);
        }
	}
}
