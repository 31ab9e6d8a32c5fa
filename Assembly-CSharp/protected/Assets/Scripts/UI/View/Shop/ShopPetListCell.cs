/*
 * Shows one owned pet as a list row: its animated sprite, its colored name and its creation date,
 * plus either a summon or an unsummon button. Init stores the pet, looks up its unit and item
 * resources by unitID, then redraws. Each button handler checks the pet's state locally, shows the
 * scene's loading alert and sends a PET_REQ packet. The row does not redraw itself after sending.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using sylefen;

public class ShopPetListCell : MonoBehaviour
{
	[SerializeField] private GameSprite _sprite;
	[SerializeField] private UILabel _date;
	[SerializeField] private UILabel _name;
	[SerializeField] private UIImageButton _summonBtn;
	[SerializeField] private UIImageButton _unSummonBtn;
	[SerializeField] private GameObject _summoned;

	private TPet _tPet;
	private ResourceUnit _rUnit;
	private ResourceItem _rItem;
	private Scene_Shop _scene;

	/// <summary>
	/// A pet counts as summoned only when its state is 1. A missing pet reads as not summoned.
	/// </summary>
	public bool isSummoned
	{
		get {
			if (_tPet == null) return false;
			return _tPet.state == 1;
		}
	}

	public void Init(Scene_Shop scene, TPet pet)
	{
		_scene = scene;
		_tPet = pet;
		// Both lookups use the pet's unitID. Refresh needs _rUnit to be non-null for its sprite.
		_rUnit = ResourceManager.Get().getUnitByID(_tPet.unitID);
		_rItem = ResourceManager.Get().getItemByID(_tPet.unitID);
		Refresh();
	}

	private void Refresh()
	{
		_date.text = _tPet.createdAt;
		_summoned.SetActive(isSummoned ? true : false);
		_sprite.resourceSprite = _rUnit.sprite;
		_sprite.SetFixedScale(true, new Vector2(2f, 2f));
		_sprite.Play(-1);
		// Summoned pets play the "Idle" action, and all others play "Stop".
		_sprite.actionName = isSummoned ? "Idle" : "Stop";
		_name.text = Utility.NickColor(_tPet.name, _tPet.nameColor);
		if (isSummoned) {
			RefreshSummoned();
		} else {
			RefreshUnsummoned();
		}
	}

	private void RefreshSummoned()
	{
		Utility.SetActive(_unSummonBtn, true);
		Utility.SetActive(_summonBtn, false);
	}

	private void RefreshUnsummoned()
	{
		Utility.SetActive(_unSummonBtn, false);
		Utility.SetActive(_summonBtn, true);
	}

	public void OnClickSummon()
	{
		if (_tPet == null) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("pet_summon_no_pet"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}
		if (isSummoned) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("petsummonerr"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		// The loading alert is raised before the packet goes out, and nothing in this class
		// dismisses it.
		_scene.showLoadingAlert(null);
		Packet packet = new Packet();
		packet.type = Packet.Type.PET_REQ;
		PetRequest petRequest = new PetRequest();
		// Request type 1 is sent with the pet's unit ID, while the unsummon request below uses
		// type 3 and sets no parameter.
		petRequest.type = 1;
		petRequest.param1 = _tPet.unitID;
		Utility.AppendValue(packet, petRequest);
		ClientManager.SendPacket(packet, false);
	}

	public void OnClickUnSummon()
	{
		if (_tPet == null) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("pet_unsummon_no_pet"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}
		if (isSummoned) {
			_scene.showLoadingAlert(null);
			Packet packet = new Packet();
			packet.type = Packet.Type.PET_REQ;
			PetRequest petRequest = new PetRequest();
			petRequest.type = 3;
			Utility.AppendValue(packet, petRequest);
			ClientManager.SendPacket(packet, false);
		} else {
			GameManager.Get().showAlert(LocalizerUtility.Localized("patnotsummoned"), Panel_Alert.ButtonType.OKAY, null);
		}
	}
}
