/*
 * A row in the scrolling shop list that shows one item and passes its button presses on to the
 * owning Scene_Shop. Init must run first, because every handler reads the scene and item ID it
 * stores. Most handlers call scene.SetCurrentItem and then a scene action, so the scene knows
 * which item the action is for. OnClickBuy instead picks a specific scene method from the item's
 * ID or type, and its upgrade and account branch skips SetCurrentItem.
 */
using UnityEngine;
using System.Collections;

using sylefen;
using Hashtable = System.Collections.Hashtable;
using GoogleMobileAds.Api;
using DG.Tweening;
using System;

public class ShopCell : MonoBehaviour
{
	public UILabel timerLabel;
	public UISprite goldSprite;
	public UITexture eventGoldSprite;
	public UILabel gold;
	public UILabel originGold;
	public UILabel name;
	public UILabel petName;
	public GameObject reqLevel;
	public UILabel reqLevelLabel;
	public GameObject buyBtn;
	public GameObject actionListBtn;
	public UILabel buyBtnLabel;
	public UILabel actionListBtnLabel;
	public GameObject usingObject;
	public GameObject takeOffButton;
	public GameObject explanationButton;
	public UILabel explanationButtonLabel;
	public GameSprite character;
	public UISprite upgradeSprite;
	public UISprite background;
	public UITexture recommendTabIcon;
	public UI2DSprite infoImage;
	public UILabel remainBuyTime;
	public UISprite tagIcon;
	public InfiniteSet infiniteSet;
	public UILabel actionNumberLabel;

	public int itemID;

	public Scene_Shop scene;

	/// <summary>
	/// Pointing the UIDragScrollView at the list's panel lets a drag that starts on this cell
	/// scroll the list. The cell then starts with the in-use marker hidden.
	/// </summary>
	public void Init(Scene_Shop scene, int itemID, UIDraggablePanel2 scrollView)
	{
		this.scene = scene;
		this.itemID = itemID;
		GetComponent<UIDragScrollView>().scrollView = scrollView;
		SetUsing(false);
	}

	/// <summary>
	/// Both showing and hiding the in-use marker also hide the take-off button, so call SetTakeOff
	/// after SetUsing when that button should appear.
	/// </summary>
	public void SetUsing(bool value)
	{
		usingObject.SetActive(value);
		takeOffButton.SetActive(false);
	}

	public void SetTakeOff(bool value)
	{
		takeOffButton.SetActive(value);
	}

	public void SetExplanation(bool value)
	{
		explanationButton.SetActive(value);
		explanationButtonLabel.text = LocalizerUtility.Localized("upgrade_menu_desc");
	}

	public void OnClickActionListBtn()
	{
		scene.SetCurrentItem(itemID);
		scene.OnClickActionList();
	}

	public void OnClickBuy()
	{
		ResourceItem item = ResourceManager.Get().getItemByID(itemID);

		// The checks run in order and the first match wins. Item 1103 switches to shop tab 3
		// before any type check. Upgrade-type items and IDs 1002, 1011 and 1017 share one handler,
		// and pets open the nickname check. 5201 and 5202 need a summoned pet, and anything else
		// is a plain purchase.
		if (item.id == 1103) {
			scene.shopTabManager.OnClick(3, true);
		} else if ((int)item.type == ResourceItem.Type.UPGRADE) {
			OnclickBuyUpgradeAndAccount();
		} else if (itemID == 1002 || itemID == 1011 || itemID == 1017) {
			OnclickBuyUpgradeAndAccount();
		} else if ((int)item.type == ResourceItem.Type.PET) {
			OnClickBuyPet();
		} else if (item.id == 5201) {
			OnClickPetRename();
		} else if (item.id == 5202) {
			OnClickPetNameColor();
		} else {
			OnClickBuyItem();
		}
	}

	public void OnClickBuyItem()
	{
		scene.SetCurrentItem(itemID);
		scene.OnBuy();
	}

	/// <summary>
	/// Maps fixed IDs straight to scene handlers without calling SetCurrentItem. Any ID other than
	/// the seven listed does nothing.
	/// </summary>
	public void OnclickBuyUpgradeAndAccount()
	{
		int id = itemID;

		if (id == 2001) {
			scene.OnClickExpUpgrade();
		} else if (id == 2002) {
			scene.OnClickMineralUpgrade();
		} else if (id == 2003) {
			scene.OnClickCriticalUpgrade();
		} else if (id == 2004) {
			scene.OnClickMacroSlotUpgrade();
		} else if (id == 1002) {
			scene.OnClickRecoverLadder();
		} else if (id == 1011) {
			scene.OnClickResetLadderID();
		} else if (id == 1017) {
			scene.OnClickRename();
		}
	}

	void OnClickBuyPet()
	{
		scene.petNicknameCheck.Initialize(itemID, true, null);
	}

	void OnClickPetRename()
	{
		// Refused with an alert when the player has no pets (a count below 1), so the scene's
		// rename flow never opens without a pet.
		if (GameManager.Get().myPlayer.tplayer.@private.pets.Count < 1) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("patnotsummonederr"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		scene.OnClickPetRename();
	}

	void OnClickPetNameColor()
	{
		if (GameManager.Get().myPlayer.tplayer.@private.pets.Count < 1) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("patnotsummonederr1"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		scene.OnClickPetNameColor();
	}

	public void OnClickTakeOff()
	{
		scene.SetCurrentItem(itemID);
		scene.OnTakeOff();
	}

	public void OnClickExplanation()
	{
		scene.SetCurrentItem(itemID);
		scene.OnExplanation();
	}

	public void OnClickBuyEventItem()
	{
		scene.SetCurrentItem(itemID);
		scene.OnBuyEventItem();
	}

	/// <summary>
	/// The sprite name is assigned even when the icon is hidden, and it falls back to "new_icon"
	/// when no tag is given.
	/// </summary>
	public void SetTag(bool value, string tag = "new_icon")
	{
		Utility.SetActive(tagIcon, value);
		tagIcon.spriteName = tag;
	}
}
