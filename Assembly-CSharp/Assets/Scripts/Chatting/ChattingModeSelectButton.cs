/*
 * A tab-style button that chooses which channel the ChattingManager's chattingMode points at.
 * Refresh sets the localized caption and colour. OnSelectBtn switches the manager's mode and
 * applies the pressed sprites, while OnDeselectBtn only restores the idle sprites and leaves the
 * manager alone. SetDisable and SetColor keep the caption colour in step with the enabled and
 * selected state.
 */
using UnityEngine;

public class ChattingModeSelectButton : MonoBehaviour
{
	[SerializeField]
	int _type;

	[SerializeField]
	UIImageButton _button;

	[SerializeField]
	ChattingManager _chattingManager;

	public ChattingManager.Type type
	{
		get { return (ChattingManager.Type)_type; }
	}

	void Start()
	{
		Refresh();
	}

	void Refresh()
	{
		var chattingType = type;

		switch (chattingType)
		{
			case ChattingManager.Type.Room:
				_button.textLabel.text = LocalizerUtility.Localized(LocalizationKey.ROOM_1);
				break;
			case ChattingManager.Type.Team:
				_button.textLabel.text = LocalizerUtility.Localized(LocalizationKey.TEAM);
				break;
			case ChattingManager.Type.Clan:
				_button.textLabel.text = LocalizerUtility.Localized(LocalizationKey.CLAN);
				break;
			case ChattingManager.Type.Megaphone:
				_button.textLabel.text = LocalizerUtility.Localized(LocalizationKey.WORLD);
				break;
		}
		
		SetColor();
	}
	
	public void OnTouchBtn()
	{
		// Touching the mode that is already active does nothing. ShowLeftGas runs for every newly
		// chosen mode except Megaphone.
		if (_chattingManager.chattingMode != type)
		{
			OnSelectBtn();

            if (type != ChattingManager.Type.Megaphone)
                _chattingManager.ShowLeftGas();
		}
	}

	public void OnSelectBtn()
	{
		if (_button)
		{
			if (_button.isEnabled)
			{
				// The mode is set before SetColor because SetColor compares chattingMode with type
				// to pick the selected colour.
				_chattingManager.SetChattingMode(type);

				SetColor();

				// While selected, the caption is nudged down one unit; OnDeselectBtn resets it to
				// zero.
				_button.textLabel.transform.localPosition = new Vector3(0, -1);

				_button.normalSprite = "btn_chat_select";
				_button.hoverSprite = "btn_chat_select";
				_button.target.spriteName = "btn_chat_select";
			}
		}
	}

	public void OnDeselectBtn()
	{
		if (_button)
		{
			// A disabled button keeps whatever sprites and label position it already had.
			if (_button.isEnabled)
			{
				SetColor();

				_button.textLabel.transform.localPosition = Vector3.zero;

				_button.normalSprite = "btn_chat_select_02";
				_button.hoverSprite = "btn_chat_select_01";
				_button.target.spriteName = "btn_chat_select_02";
			}
		}
	}

	public void SetType(ChattingManager.Type typeToSet)
	{
		if (_type == (int)typeToSet)
		{
			return;
		}

		int previousType = _type;
		_type = (int)typeToSet;

		// If this button's old type was the active mode, the new type is selected so that the
		// manager's mode follows the button. Refresh then relabels and recolours it.
		if ((int)_chattingManager.chattingMode == previousType)
		{
			OnSelectBtn();
		}

		Refresh();
	}

	public void SetDisable(bool set)
	{
		if (_button)
		{
			_button.isEnabled = !set;
			SetColor();
		}	
	}

	/// <summary>
	/// RGB 54, 47, 47 on a 0–255 scale, shared by every instance.
	/// </summary>
	static Color _disabledColor = new Color(54.0f/255.0f,47.0f/255.0f,47.0f/255.0f);

	void SetColor()
	{
		// The disabled state overrides the selected and unselected colours.
		if (_button.isEnabled == false)
		{
			_button.textLabel.color = _disabledColor;
			return;
		}

		_button.textLabel.color = ChattingManager.GetChatColor(type, _chattingManager.chattingMode == type);
	}
}
