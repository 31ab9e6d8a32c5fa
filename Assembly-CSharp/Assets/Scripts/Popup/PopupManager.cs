/*
 * Keeps a stack-like list of open popups for the current scene and opens and closes them.
 * OpenFromPrefab loads a prefab named after the Type value, parents it under the scene's canvas
 * and then hands it to PostOpenProcess, which appends it to _popups and runs its open hooks. The
 * Close overloads undo this: they call the close hook, restore NGUI input if it was disabled,
 * remove the entry, and destroy prefab-made popups. The last region sends loading and alert
 * requests either to the popup prefabs in UGUI scenes or to GameManager's alert calls in other
 * scenes.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupManager : Singleton<PopupManager>
{
	public enum Type
	{
		NOT_PREFAB,
		Popup_Loading,
		Popup_OneBtn,
		Popup_TwoBtn,
		Popup_ThreeBtn,
		Popup_Input,
		Popup_Mineral,
		Popup_Gas,
		Popup_ChooseUser,
		Popup_OfferWall,
		Popup_SelectPet,
		Popup_ShopAction,
		Popup_AwesomePack,
		Popup_NameTag,
		Popup_ColorBalloon,
		Popup_ColorBalloon_Pet,
		Popup_PrefabTest,
		Popup_NonPrefabTest,
	}

	/// <summary>
	/// Formatted with the enum name, so Type.Popup_OneBtn loads the Resources path
	/// "Popups/Popup_OneBtn".
	/// </summary>
	private const string FOLDER_PREFIX = "Popups/{0}";

	/// <summary>
	/// Popups in the order they were opened; the last entry is the most recent one.
	/// </summary>
	private List<PopupBase> _popups = new List<PopupBase>();

	public bool isEmpty
	{
		get { return _popups.Count == 0; }
	}

	public T OpenFromPrefab<T>(Type type, bool openEffect = true, bool disableNGUI = false)
		where T : PopupBase
	{
		// Falls back to searching the loaded objects when GameManager has no current scene.
		Scene_Base gameMode = GameManager.Get().currentScene;
		if (gameMode == null || gameMode.gameObject == null)
			gameMode = Object.FindObjectOfType<Scene_Base>();

		if (gameMode == null || gameMode.gameObject == null)
		{
			Utility.LogWarning("gameMode == null, Can't find GameMode.");
			return null;
		}

		if (gameMode.canvas == null)
		{
			Utility.LogWarning("_gameMode.canvas == null");
			return null;
		}

		var prefabName = string.Format(FOLDER_PREFIX, type);
		var temprefabPopup = Resources.Load(prefabName, typeof(T)) as T;

		if (temprefabPopup == null)
		{
			Utility.LogWarning("_prefabPopup == null, Can't find Prefab Popup.");
			return null;
		}

		var popup = Object.Instantiate(temprefabPopup);
		if (popup == null)
		{
			Utility.LogWarning("popup == null, Can't instantiate Popup.");
			return null;
		}

		Utility.SetActive(popup, true);
		// SetParent keeps the world transform by default, so the local position and scale are
		// reset afterward to sit at the canvas origin at unit scale.
		popup.transform.SetParent(gameMode.canvas.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;

		var rect = popup.GetComponent<RectTransform>();
		if (rect != null)
		{
			// Zero offsets make the rect match its anchor area, so a stretch-anchored prefab fills
			// the canvas.
			rect.anchoredPosition = Vector2.zero;
			rect.offsetMax = Vector2.zero;
			rect.offsetMin = Vector2.zero;
		}

		popup.SetType(type);
		popup.SetDisableNGUI(disableNGUI);
		popup.SetPrefabPopup(true);

		if (disableNGUI)
		{
			// Blocks NGUI mouse and touch input while this popup is open; Close turns it back on
			// when disableNGUI is set.
			UICamera uiCam = Object.FindObjectOfType<UICamera>();
			if (uiCam != null)
			{
				uiCam.useMouse = false;
				uiCam.useTouch = false;
			}
		}

		PostOpenProcess(popup, openEffect);

		return popup;
	}

	public void PostOpenProcess(PopupBase popup, bool effect)
	{
		// Purges destroyed entries first so the list holds only live popups before the new one is
		// added.
		ClearNullPopups();

		_popups.Add(popup);
		popup.SetOpen(true);
		if (effect)
			popup.OpenEffect();

		popup.OnPopupOpen();
	}

	public bool Close()
	{
		ClearNullPopups();
		if (_popups.Count <= 0)
			return false;

		// The null purge has already run, so clear is false to skip a second pass.
		return Close(_popups[_popups.Count - 1], false);
	}

	public bool Close(Type type)
	{
		ClearNullPopups();
		// Returns the negation of the iterator's result. The callback closes each popup whose type
		// matches and returns false for it.
		return !Utility.ReverseIterator(_popups, (p) =>
		{
			if (p.type == type)
			{
				Close(p);
				return false;
			}

			return true;
		});
	}

	public bool Close(PopupBase popupToRemove, bool clear = true)
	{
		if (popupToRemove == null)
			return false;

		if (clear)
			ClearNullPopups();

		if (_popups.Contains(popupToRemove) == false)
			return false;

		// The close hook runs while the popup is still marked open and still in the list.
		popupToRemove.OnPopupClose();

		if (popupToRemove.disableNGUI)
		{
			UICamera uiCam = Object.FindObjectOfType<UICamera>();
			if (uiCam != null)
			{
				uiCam.useMouse = true;
				uiCam.useTouch = true;
				uiCam.skinOnce = true;
			}
		}

		popupToRemove.SetOpen(false);
		_popups.Remove(popupToRemove);

		if (popupToRemove.isPrefabPopup)
			Object.Destroy(popupToRemove.gameObject);

		Utility.SetActive(popupToRemove, false);

		return true;
	}

	public void ClearNullPopups()
	{
		Utility.ReverseIterator(_popups, (p) =>
		{
			// Unity's overloaded equality makes destroyed objects compare equal to null, so this
			// also catches popups destroyed elsewhere.
			if (p == null || p.gameObject == null)
			{
				_popups.Remove(p);
				return true;
			}

			return true;
		});
	}

	public bool Contains(Type type)
	{
		for (int i = 0; i < _popups.Count; ++i)
		{
			var popup = _popups[i];
			if (popup.type == type)
				return true;
		}

		return false;
	}

	public T TryGetPopup<T>(Type type)
		where T : PopupBase
	{
		for (int i = 0; i < _popups.Count; ++i)
		{
			var popup = _popups[i];
			if (popup.type != type)
				continue;

			// Returns the earliest-opened popup of that type. The result is null if that popup is
			// not a T, even when a later one would match.
			return popup as T;
		}

		return null;
	}



	#region 2dx system 

	public void CloseLoading()
	{
		Close(Type.Popup_Loading);
	}

	public void HideLoadingAlert()
	{
		// UGUI scenes use the popup prefabs; other scenes go through GameManager's legacy alert
		// panel.
		if (Constants.Scene.IsUGUIScene(GameManager.Get().currentScene))
		{
			CloseLoading();
			return;
		}

		GameManager.Get().HideLoadingAlert();
	}

	public void ShowLoadingAlert(string message = null)
	{
		if (Constants.Scene.IsUGUIScene(GameManager.Get().currentScene))
		{
			Popup_Loading.Show(message ?? LocalizerUtility.Localized("InGame/Wait"));
			return;
		}

		GameManager.Get().ShowLoadingAlert(message ?? LocalizerUtility.Localized(StringDefine.WAIT));
	}

	public void ShowOneBtnAlert(string message, Panel_Alert.Callback callback = null)
	{
		if (Constants.Scene.IsUGUIScene(GameManager.Get().currentScene))
		{
			Popup_OneBtn.Show(message, () =>
			{
				// The UGUI path always reports button 1 with a null panel to the legacy callback.
				if (callback != null)
					callback(null, 1);
			});
			return;
		}

		GameManager.Get().showAlert(message, Panel_Alert.ButtonType.OKAY, callback);
	}

	public void ShowTwoBtnAlert(string message, Panel_Alert.Callback callback = null)
	{
		if (Constants.Scene.IsUGUIScene(GameManager.Get().currentScene))
		{
			Popup_TwoBtn.Show(message, () =>
			{
				if (callback != null)
					callback(null, 1);
			});
			return;
		}

		GameManager.Get().showAlert(message, Panel_Alert.ButtonType.YES_NO, callback);
	}

	public void ShowTwoBtnCustomAlert(string name, string message, string yesButtonText, string noButtonText, Panel_Alert.Callback callback = null)
	{
		if (Constants.Scene.IsUGUIScene(GameManager.Get().currentScene))
		{
			Popup_TwoBtn.Show(message, () =>
			{
				if (callback != null)
					callback(null, 1);
			}, null, name, yesButtonText, noButtonText);
			return;
		}

		// The name argument is used only on the UGUI path; this path always passes
		// StringDefine.SYSTEM_ALERT.
		GameManager.Get().showCustomAlert(StringDefine.SYSTEM_ALERT, message, callback, Panel_Alert.ButtonType.YES_NO, yesButtonText, noButtonText, false);
	}

	#endregion
}
