/*
 * Opens a one-button alert from its prefab and fills in its message, title and button label. When
 * the button is pressed, it runs an optional callback and then closes itself.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Common;

public class Popup_OneBtn : PopupBase {

  const string DEFAULT_BUTTON_TEXT = "OK";

  [SerializeField]
  Text _title;

  [SerializeField]
  Text _message;

  [SerializeField]
  Text _buttonText;

  Action _callback;

  public static Popup_OneBtn Show(string message, System.Action callback = null, string title = null, string buttonText = null) {
    var popup = Singleton<PopupManager>.Get().OpenFromPrefab<Popup_OneBtn>(PopupManager.Type.Popup_OneBtn);
    if (popup != null) {
      popup.Initialize(message, callback, title, buttonText);
    }
    return popup;
  }

  public void Initialize(string message, System.Action callback = null, string title = null, string buttonText = null) {
    _message.text = message;
    _callback = callback;
    // A null or empty title falls back to the localized "ALERT" entry, and an empty button text
    // falls back to "OK"; the message is shown as given.
    if (Utility.IsNullOrEmpty(title))
      title = LocalizerUtility.Localized("ALERT");
    _title.text = title;
    if (Utility.IsNullOrEmpty(buttonText))
      buttonText = LocalizerUtility.Localized("OK");
    _buttonText.text = buttonText;
  }

  public void SetCallback(Action callback) {
    _callback = callback;
  }

  public void OnClickButton() {
    if (_callback != null) {
      _callback.Invoke();
    }
    // The callback runs before Close. SetCallback can replace the callback after Show returns.
    Close();
  }
}
