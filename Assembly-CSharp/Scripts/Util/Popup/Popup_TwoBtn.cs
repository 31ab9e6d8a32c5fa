/*
 * Confirmation popup with two buttons, opened through PopupManager. Show opens the prefab and
 * fills it through Initialize, but returns null when nothing opened, so callers must check.
 * Missing title or button texts fall back to the localized ALERT, OK and CANCEL. Each button runs
 * its callback, if any, and then closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Popup_TwoBtn : PopupBase
{
	[SerializeField] private Text _title;
	[SerializeField] private Text _message;
	[SerializeField] private Text _leftButtonText;
	[SerializeField] private Text _rightButtonText;

	private Action _leftButtonCallback;
	private Action _rightButtonCallback;

	public static Popup_TwoBtn Show(string message, Action callbackLeft = null, Action callbackRight = null, string title = null, string leftButtonText = null, string rightButtonText = null)
	{
		Popup_TwoBtn popup = Singleton<PopupManager>.Get().OpenFromPrefab<Popup_TwoBtn>(PopupManager.Type.Popup_TwoBtn, true, false);
		if (popup != null)
		{
			popup.Initialize(message, callbackLeft, callbackRight, title, leftButtonText, rightButtonText);
		}

		return popup;
	}

	public void Initialize(string message, Action callbackLeft = null, Action callbackRight = null, string title = null, string leftButtonText = null, string rightButtonText = null)
	{
		_message.text = message;
		_leftButtonCallback = callbackLeft;
		_rightButtonCallback = callbackRight;

		// Utility.IsNullOrEmpty treats null and empty alike, so an empty title also gets the
		// default.
		if (Utility.IsNullOrEmpty(title))
			title = LocalizerUtility.Localized("ALERT");
		_title.text = title;

		if (Utility.IsNullOrEmpty(leftButtonText))
			leftButtonText = LocalizerUtility.Localized("OK");
		_leftButtonText.text = leftButtonText;

		if (Utility.IsNullOrEmpty(rightButtonText))
			rightButtonText = LocalizerUtility.Localized("CANCEL");
		_rightButtonText.text = rightButtonText;
	}

	public virtual void OnClickLeftButton()
	{
		if (_leftButtonCallback != null)
			_leftButtonCallback();

		// Close runs after the callback, so a popup opened by the callback appears while this one
		// is still open.
		Close();
	}

	public virtual void OnClickRightButton()
	{
		if (_rightButtonCallback != null)
			_rightButtonCallback();

		Close();
	}
}
