/*
 * Asks for a pet nickname, either to buy a pet or to rename an owned one. Initialize records the
 * pet and the mode, then opens the panel. The check button trims the input and rejects empty or
 * too-long names. After a yes/no confirmation it sends a buy or rename packet. Each path hides the
 * panel; on the confirmation path this happens once the alert is answered.
 */
using UnityEngine;
using sylefen;
using Global;

public class Panel_PetNicknameCheck : PopupPanel
{
	[SerializeField]
	private UIInput _input;
	[SerializeField]
	private Scene_Shop _scene;
	[SerializeField]
	private UILabel _message;

	private int _petID;
	private TPet _petToRename;
	/// <summary>
	/// True for a purchase, false for renaming _petToRename.
	/// </summary>
	private bool _isBuyUI;

	public void Initialize(int petID, bool isBuyUI = true, TPet petToRename = null)
	{
		_input.label.text = string.Empty;
		_petID = petID;
		_isBuyUI = isBuyUI;
		_petToRename = petToRename;
		// In rename mode petToRename must be non-null, because its name fills the message.
		_message.text = _isBuyUI ?
			LocalizerUtility.Localized("UI_TEXT_NICKNAME") :
			string.Format(LocalizerUtility.Localized("UI_TEXT_NICKNAME_EXCHANGE"), petToRename.name);
		gameObject.SetActive(true);
	}

	public void OnClickCancel()
	{
		_input.label.text = string.Empty;
		gameObject.SetActive(false);
	}

	public void OnClickCheckNickname()
	{
		string nickname = _input.label.text.Trim();

		// An empty or whitespace-only name closes the panel without showing an alert.
		if (Utility.IsNullOrEmpty(nickname))
		{
			gameObject.SetActive(false);
		}
		else if (Utility.IsTooLongNickname(nickname))
		{
			// The alert text depends on whether the nation value is 0.
			GameManager.Get().showAlert((int)Global.GlobalManager.Get().nation == 0 ? LocalizerUtility.Localized("MSG_STRING_481_WRONG_PET_NICKNAME")
				: LocalizerUtility.Localized("MSG_STRING_481_WRONG_PET_NICKNAME_ENGLISH"),
				Panel_Alert.ButtonType.OKAY,
				null);
			_input.label.text = string.Empty;
			gameObject.SetActive(false);
		}
		else
		{
			// The callback runs later, so it reads the fields as they are when the player answers.
			GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized(_isBuyUI ? "MSG_STRING_569_BUY_PET" : "UI_CAP_TEXT_RENAME_RETRY"), nickname), Panel_Alert.ButtonType.YES_NO,
				(alert, result) =>
				{
					// Only result 1 sends a packet; any other answer just clears the input and
					// hides the panel.
					if (result == 1)
					{
						if (_isBuyUI)
						{
							// The current item is set before sending, and the nickname travels as
							// param2 of the buy request.
							_scene.SetCurrentItem(_petID);
							_scene.showLoadingAlert(LocalizerUtility.Localized("UI_TEXT_PROCESSING"));
							Packet packet = new Packet();
							packet.type = Packet.Type.BUYITEM;
							BuyItem param = new BuyItem();
							param.dataID = _petID;
							param.param2 = nickname;

							Utility.AppendValue(packet, param);
							ClientManager.SendPacket(packet, false);
						}
						else
						{
							_scene.showLoadingAlert(null);
							Packet packet = new Packet();
							packet.type = Packet.Type.PETRENAME;
							PetRename param = new PetRename();
							param.name = nickname;
							// The rename targets the owned pet's unitID, not _petID.
							param.unitID = _petToRename.unitID;

							Utility.AppendValue(packet, param);
							ClientManager.SendPacket(packet, false);
						}
					}
					_input.label.text = string.Empty;
					gameObject.SetActive(false);
				});
		}
	}

	/// <summary>
	/// Returns true without acting when closed; otherwise it cancels and returns false.
	/// </summary>
	public override bool OnBack()
	{
		if (!isOpen)
			return true;
		OnClickCancel();
		return false;
	}
}
