/*
 * Opens the single loading popup through PopupManager and fills in its title and message. Either
 * one left null or empty falls back to the localized "Loading" text.
 */
using sylefen;
using UnityEngine;
using UnityEngine.UI;

public class Popup_Loading : PopupBase {

  const string DEFAULT_MESSAGE = "Loading";

  [SerializeField]
  Text _title;

  [SerializeField]
  Text _message;

  public static Popup_Loading Show(string message = null, string title = null) {
    var popup = (Popup_Loading)null;
    // A second call while one is already open returns null instead of stacking another popup.
    if (Singleton<PopupManager>.Get().Contains(PopupManager.Type.Popup_Loading))
      return null;

    popup = Singleton<PopupManager>.Get().OpenFromPrefab<Popup_Loading>(PopupManager.Type.Popup_Loading);
    if (popup != null)
      popup.Initialize(message, title);
    return popup;
  }

  void Initialize(string message, string title) {
    if (Utility.IsNullOrEmpty(message))
      message = LocalizerUtility.Localized("Loading");
    _message.text = message;

    if (Utility.IsNullOrEmpty(title))
      title = LocalizerUtility.Localized("Loading");
    _title.text = title;
  }
}
