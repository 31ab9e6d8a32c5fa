/*
 * Two-button popup with a text field. Initialize keeps the left callback here instead of in the
 * base, so the left button or submitting the field passes the trimmed text before closing.
 * IsValidPetName checks a name and explains any rejection.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Popup_Input : Popup_TwoBtn {
	private const string NICKNAME_TOO_LONG = "Nickname_TooLong";
	private const string NICKNAME_TOO_LONG_GLOBAL = "Nickname_TooLong_Global";

	[SerializeField] private InputField _inputField;

	private Action<string> _leftButtonCallback;

	public static Popup_Input Show(string message, Action<string> callbackLeft = null, Action callbackRight = null, string title = null, string leftButtonText = null, string rightButtonText = null) {
		Popup_Input popup = Singleton<PopupManager>.Get().OpenFromPrefab<Popup_Input>(PopupManager.Type.Popup_Input, true, false);
		if(popup != null) {
			popup.Initialize(message, callbackLeft, callbackRight, title, leftButtonText, rightButtonText);
		}

		return popup;
	}

	public void Initialize(string message, Action<string> callbackLeft = null, Action callbackRight = null, string title = null, string leftButtonText = null, string rightButtonText = null) {
		// Null is passed as the base left callback because the override below invokes the string
		// callback itself.
		base.Initialize(message, null, callbackRight, title, leftButtonText, rightButtonText);
		_leftButtonCallback = callbackLeft;
	}

	public void OnInputField() {
		OnClickLeftButton();
	}

	/// <summary>
	/// The callback is optional; the popup closes whether or not one was given.
	/// </summary>
	public override void OnClickLeftButton() {
		if(_leftButtonCallback != null)
			_leftButtonCallback(_inputField.text.Trim());

		Close();
	}

	/// <summary>
	/// Rejects null or empty names silently. Too-long names show one message for Korea and a global
	/// message for other nations, and both return false.
	/// </summary>
	public static bool IsValidPetName(string nickname) {
		if(Utility.IsNullOrEmpty(nickname)) {
			return false;
		}

		if(Utility.IsTooLongNickname(nickname)) {
			if(Global.GlobalManager.Get().nation == Global.Nations.KOREA) {
				string key = NICKNAME_TOO_LONG;
				Popup_OneBtn.Show(LocalizerUtility.Localized(key));
				return false;
			}
			else {
				string key = NICKNAME_TOO_LONG_GLOBAL;
				Popup_OneBtn.Show(LocalizerUtility.Localized(key));
				return false;
			}
		}

		return true;
	}
}
