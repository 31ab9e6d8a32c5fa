/*
 * Displays one gas shop entry, picked by index from the gas item table. It shows either the gas
 * amount or a bonus label, the item description, and an event icon when the current gas event
 * matches this item. Initialize must run first, because Refresh exits early until the resource
 * item is loaded. Buy and gift clicks go through confirmation popups and then call the parent
 * Popup_Gas to purchase or send the item.
 */
using UnityEngine;
using UnityEngine.UI;
using sylefen.GceApi;
using sylefen.GameApi;
using System;
using sylefen;
using Global;

public class GasCell : MonoBehaviour
{
	/// <summary>
	/// Localization keys; each one passes through LocalizerUtility.Localized before it is shown.
	/// </summary>
	const string ONLY_ONE_GAS_DELIVERY = "OnlyOneGasDelivery";
	const string GAS_DELIVERY = "BuyGasDeliveryUGUI";
	const string CANNOT_GIFT_NOW = "FriendsClans_CannotGiftNow";
	const string CHECK_USER = "FriendsClans_CheckUser";
	/// <summary>
	/// Puts the player's level and nickname, a blank line, then the localized confirmation text.
	/// </summary>
	const string CHECK_USER_FORMAT = "{0}\n\n{1}";
	const string GAS_BONUS_TEXT = "GAS_BONUS_TEXT";

	/// <summary>
	/// With nation short name N, resource id R and event value E, the icon path becomes
	/// Global/N/ETC/gas_R_event_icon_E.png.
	/// </summary>
	const string SPRITE_PATH = "Global/{0}/ETC/{1}";
	const string FILE_NAME = "gas_{0}_event_icon_{1}.png";
	
	[SerializeField]
	private Text _gasText;
	[SerializeField]
	private Text _desc;
	[SerializeField] private GameObject _giftBtn;
	[SerializeField] private Popup_Gas _popup;
    [SerializeField] private Image _event;
    [SerializeField] private PlatformLabel _platformLabel;

    /// <summary>
    /// Set by Initialize and reused for the event lookup, the buy branching and the platform label.
    /// </summary>
    private int resourceId;
	private ResourceItem _resItem;

	public MyPlayer myPlayer{ get { return GameManager.Get().myPlayer; } }

	public void Initialize(int idx)
	{
		// idx indexes GAS_ITEMS, so an index outside it throws before any field is set.
		resourceId = Constants.ItemID.GAS_ITEMS[idx];
        _platformLabel.id = resourceId;
		_resItem = ResourceManager.Get().getItemByID (resourceId);
        Refresh();
	}
	
	public void Refresh()
	{
		// Calling this before Initialize, or for an id the ResourceManager lacks, leaves every
		// text unchanged.
		if (_resItem == null)
			return;
		
		int gas = (int)_resItem.param1;
		// A nonzero param2 makes the label show the localized bonus text instead of the param1
		// amount.
		bool isBonus = ((int)_resItem.param2) != 0;
		string gasStr = isBonus ? LocalizerUtility.Localized(GAS_BONUS_TEXT) : gas.ToString();

        int gasEvent = GameManager.Get().GetGasEventValue(resourceId);
        // The icon appears only when the global event is positive and equals this item's event
        // value; a GasEvent of 0 hides it on every cell.
        if (GameManager.Get().GasEvent > 0 && GameManager.Get().GasEvent == gasEvent)
        {
            Utility.SetActive(_event, true);
            string fileName = string.Format(FILE_NAME, resourceId, gasEvent);
            string path = string.Format (SPRITE_PATH, Global.GlobalManager.Get().NationShortName(), fileName);
            Sprite texture = Utility.LoadResource (path, typeof(Sprite), true) as Sprite;
			_event.sprite = texture;
            RectTransform rt = _event.GetComponent(typeof(RectTransform)) as RectTransform;
            if (rt != null)
            {
                // Forces a fixed 66 by 76 size whatever the loaded sprite's dimensions.
                rt.sizeDelta = new Vector2(66.0f, 76.0f);
            }
        }
        else
        {
            Utility.SetActive(_event, false);
        }

        _gasText.text = gasStr;
        _desc.text = _resItem.desc;
    }
	
	public void OnClickBuy()
	{
        // For item 3202, a player who already holds one gets the delivery confirm popup; otherwise
        // a warning is shown and the purchase runs only on confirm.
        if (resourceId == 3202)
        {
            if (myPlayer.hasValidItem(3202))
            {
                _popup.ShowGasDeliveryConfirm(resourceId);
                return;
            }
            
            string message = Utility.ToUguiFormat(LocalizerUtility.Localized(ONLY_ONE_GAS_DELIVERY));
            Popup_TwoBtn.Show(message, delegate() 
			{
				_popup.BuyCash(resourceId);
			});
        }
        else if (resourceId == 3203)
        {
            // For item 3203, holding a valid one blocks purchase with a notice; otherwise it buys
            // at once without confirmation.
            if (myPlayer.hasValidItem(3203))
            {
                Popup_OneBtn.Show(LocalizerUtility.Localized(GAS_DELIVERY));
                return;
            }

            _popup.BuyCash(resourceId);
        }
		else
		{
            // Any other id only shows the notice and never purchases.
            Popup_OneBtn.Show(LocalizerUtility.Localized(GAS_DELIVERY));
		}
	}

	public void OnClickGift()
	{
        if (GameManager.Get().CanGiftCash == false)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized(CANNOT_GIFT_NOW));
            return;
        }

		Popup_ChooseUser popup = Singleton<PopupManager>.Get ().OpenFromPrefab<Popup_ChooseUser> (PopupManager.Type.Popup_ChooseUser, true);
		// The chooser calls OnSelectUserToGift with the picked player.
		popup.Initialize (Popup_ChooseUser.Type.GIFT, OnSelectUserToGift, _resItem);
	}

	void OnSelectUserToGift(TPlayer tPlayer)
	{
        // The gift is sent only when the player confirms; the player id is cast to int.
        string message = string.Format(CHECK_USER_FORMAT, Utility.UserLevelAndNick(tPlayer.@public), LocalizerUtility.Localized(CHECK_USER));
        Popup_TwoBtn.Show(message, delegate() 
		{
			_popup.GiftItem (_resItem.id, (int)tPlayer.id);
		});
	}
}
