/*
 * Confirmation popup shown before sending a megaphone message; it displays the localized price and
 * offers a checkbox. Show resets the checkbox each time the popup opens. Confirming sends the chat
 * and closes the popup, and if the box is ticked it first saves the current UTC tick count under
 * "megaPhoneAlert" in PlayerPrefs.
 */
using UnityEngine;


public class Panel_MegaphoneAlert : PopupPanel
{
	#region Unity Interface
	[SerializeField]
	private UILabel _label;
	[SerializeField]
	private UISprite _toggledImage;
	#endregion Inspector Interface

	#region Private Variables
	private bool _toggled;
	#endregion Private Variables

	#region Public Methods
	public void Show()
    {
		_label.text = string.Format(LocalizerUtility.Localized("Would you like to change the type of message?\nYou will be charged [c0D2236]{0}[-] for using this feature."), GameData.Get().megaPhonePrice);
		_toggled = false;
		_toggledImage.spriteName = "CheckboxOFF";
		Utility.SetActive(this, true);
    }

    public void OnClickUse()
    {
		if (_toggled)
        {
			// The long tick count is saved as a string, and only when the box is ticked.
			PlayerPrefs.SetString("megaPhoneAlert", System.DateTime.UtcNow.Ticks.ToString());
		}
		ChattingManager.singleton.SendChatAndClear();
		Utility.SetActive(this, false);
    }

	public void OnClickCancel()
	{
		Utility.SetActive(this, false);
    }

	public void OnClickToggle()
    {
		_toggled = !_toggled;
		_toggledImage.spriteName = _toggled ? "CheckboxON" : "CheckboxOFF";
    }

    /// <summary>
    /// Returns false while the popup is closed; otherwise it closes the popup as a cancel and
    /// reports the back press as handled.
    /// </summary>
    public override bool OnBack()
    {
		if (isOpen == false)
			return false;
		OnClickCancel();

		return true;
	}
	#endregion //Public Methods
}
