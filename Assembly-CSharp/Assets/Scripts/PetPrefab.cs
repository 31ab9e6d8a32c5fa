/*
 * Draws one pet entry in the pet-selection panel and turns its two buttons into pet requests.
 * Initialize stores the panel, the pet and the mode flag, then Refresh sets the name, the animated
 * sprite, and the button labels and states. A pet with state 1 counts as summoned, and the button
 * states also depend on whether any owned pet is summoned. Clicks send a pet request packet and
 * close the owning panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetPrefab : MonoBehaviour {

	[SerializeField]
	private UILabel _name;

	[SerializeField]
	private GameSprite _sprite;

	[SerializeField]
	private GameObject _selected;

	[SerializeField]
	private UIImageButton _petSummonBtn;

	[SerializeField]
	private UIImageButton _petUnSummonBtn;

	private sylefen.TPet _tPet;

	private Panel_SelectPet _selectPetPanel;

	/// <summary>
	/// When true, the buttons read rename and fusion and clicks send requests; when false, they
	/// read summon and unsummon.
	/// </summary>
	private bool _isSummonUI;
	private int _mode;

	public bool isSummoned { get { return _tPet.state == 1; } }
	/// <summary>
	/// True when any pet in the local player's list has state 1, this one included; an empty list
	/// gives false.
	/// </summary>
	public bool existsSummonedPet {
		get {
			List<sylefen.TPet> pets = GameManager.Get().myPlayer.tplayer.@private.pets;
			for ( int i = 0; i < pets.Count; ++i )
			{
				sylefen.TPet pet = pets[i];
				if ( pet.state == 1 )
					return true;
			}
			return false;
		}
	}

	public void Initialize( Panel_SelectPet panel, sylefen.TPet tPet, bool isSummonUI, int mode = 1)
	{
		_selectPetPanel = panel;
		_tPet = tPet;
		_isSummonUI = isSummonUI;
        _mode = mode;
		Refresh();
	}

	void Refresh()
	{
		_name.text = Utility.NickColor(_tPet.name, _tPet.nameColor);
		var unit = ResourceManager.Get().getUnitByID(_tPet.unitID);
		_sprite.resourceSprite = unit.sprite;
        _sprite.actionName = isSummoned ? "stand" : "run";
        _sprite.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Bottom;
        _sprite.Play();
        _sprite.transform.localScale = new Vector3(2.0f, 2.0f, 1.0f);
       _sprite.SetOriginPosition( new Vector3 ( 0.0f, -40.0f, 0.0f ) );
		_petSummonBtn.textLabel.text = _isSummonUI ? LocalizerUtility.Localized("label.SelectPet.Button.Rename") : LocalizerUtility.Localized("label.SelectPet.Button.Summon");
		_petUnSummonBtn.textLabel.text = _isSummonUI ? LocalizerUtility.Localized("label.SelectPet.Button.Fusion") : LocalizerUtility.Localized("label.SelectPet.Button.UnSummon");
        if ( _isSummonUI )	// 이름변경 창일 경우
        {
            RefreshRename();
            return;
        }
        RefreshSummon( isSummoned );
	}

    /// <summary>
    /// Shows only the first button, always enabled and at full colour, whatever the summon state.
    /// </summary>
    void RefreshRename()
    {
        _selected.SetActive( false );
		
		Utility.SetActive( _petSummonBtn,  true );
        Utility.SetActive( _petUnSummonBtn,false );
		
		_petSummonBtn.isEnabled = true;
		_petSummonBtn.gameObject.GetComponent<UISprite>().color = Color.white;
    }

    /// <summary>
    /// The summon button is disabled and drawn at half alpha while any owned pet is summoned, so
    /// with one pet summoned every other entry shows it greyed.
    /// </summary>
    void RefreshSummon( bool summon )
    {
        _selected.SetActive( summon );

		Utility.SetActive( _petSummonBtn,  !summon );
		Utility.SetActive( _petUnSummonBtn,summon );
		_petSummonBtn.isEnabled = !existsSummonedPet;
		_petSummonBtn.gameObject.GetComponent<UISprite>().color = existsSummonedPet ? new Color( 1.0f, 1.0f, 1.0f, 0.5f ) : Color.white;

    }

	public void OnClickSummon()
	{
		if ( _isSummonUI )  // 이름변경  주문서를 선택했으면
		{
			// Rename needs an unsummoned pet; otherwise an alert is shown and nothing is sent.
			if (_tPet == null || isSummoned)
			{
				GameManager.Get().showAlert(LocalizerUtility.Localized("error.Pet.Summon"), Panel_Alert.ButtonType.OKAY, null);
				return;
			}
			sylefen.Packet packet = new sylefen.Packet();
			packet.type = sylefen.Packet.Type.CG_REQUEST_PET;
			sylefen.PetRequest petReq = new sylefen.PetRequest();
			petReq.type = 1;
			petReq.param1 = _tPet.unitID;

			Utility.AppendValue(packet, petReq);
			ClientManager.SendPacket(packet, true);
			_selectPetPanel.OnClose();
			return;
		}
	}

	public void OnClickUnSummon()
    {
		if (_isSummonUI)  // 해체  주문서를 선택했으면
		{
			// Fusion needs a summoned pet; its type 3 request carries no pet identifier, unlike
			// the rename request.
			if (_tPet == null || !isSummoned)
			{
				GameManager.Get().showAlert(LocalizerUtility.Localized("error.Pet.UnSummon"), Panel_Alert.ButtonType.OKAY, null);
				return;
			}
			sylefen.Packet packet = new sylefen.Packet();
			packet.type = sylefen.Packet.Type.CG_REQUEST_PET;
			sylefen.PetRequest petReq = new sylefen.PetRequest();
			petReq.type = 3;

			Utility.AppendValue(packet, petReq);
			ClientManager.SendPacket(packet, true);
			_selectPetPanel.OnClose();
			return;
		}
    }
}
