/*
 * Holds the display text for four upgrade entries: experience, mineral, critical and chat macro
 * slots. Each price property stores its value and rewrites the matching text, showing dashes when
 * the price is -1. Reload rebuilds the four detail names from the player's current bonus levels.
 * buyItem sends a BUY_ITEM packet for a given item ID.
 */
using UnityEngine;
using sylefen;

public class Handler_Upgrade : MonoBehaviour {
	/// <summary>
	/// A level equal to this is shown as MAX instead of a level number.
	/// </summary>
	private const int maxLevel = 20;

	private int _expPrice;
	private int _mineralPrice;
	private int _criticalPrice;
	private int _macroSlotPrice;
	
	public string expPriceText;
	public string mineralPriceText;
	public string criticalPriceText;
	public string macroSlotPriceText;

	public string expDetailName;
	public string mineralDetailName;
	public string criticalDetailName;
	public string macroSlotDetailName;

	public int expPrice {
		get { return _expPrice; }
		set {
			this._expPrice = value;

			// The experience text uses four dashes, while the other three prices use three.
			this.expPriceText = value == -1 ? "----" : string.Format( "{0}", value );
		}
	}

	public int mineralPrice {
		get { return _mineralPrice; }
		set { 
			this._mineralPrice = value;
			
			this.mineralPriceText = value == -1 ? "---" : string.Format( "{0}", value );
		}
	}

	public int criticalPrice {
		get { return _criticalPrice; }
		set {
			this._criticalPrice = value;

			this.criticalPriceText = value == -1 ? "---" : string.Format( "{0}", value );
		}
	}
	
	public int macroSlotPrice {
		get { return _macroSlotPrice; }
		set { 
			this._macroSlotPrice = value;
			
			this.macroSlotPriceText = value == -1 ? "---" : string.Format( "{0}", value );
		}
	}

	public void Reload() {
		int expLevel = GameManager.Get ().myPlayer.tplayer.@private.expBonusLevel;
		int mineralLevel = GameManager.Get().myPlayer.tplayer.@private.mineralBonusLevel;
		int criticalLevel = GameManager.Get().myPlayer.tplayer.@private.criticalBonusLevel;

		// Each name fills the shared Label_upgrade_else format with the upgrade's label and its
		// level text, for example Lv 5, or MAX at level 20.
		criticalDetailName = string.Format (LocalizerUtility.Localized ("Label_upgrade_else"), LocalizerUtility.Localized ("Label_upgrade_criticalchance"), (criticalLevel == maxLevel ? "MAX" : string.Format ("Lv {0}", criticalLevel)));
		// The stored level is one below the shown slot count, so level 0 displays as 1 slot; this
		// entry has no MAX case.
		int currentMacroSlots = GameManager.Get ().myPlayer.tplayer.@private.chatMacroSlotLevel + 1;
		macroSlotDetailName = string.Format(LocalizerUtility.Localized ("Label_upgrade_else"), LocalizerUtility.Localized("Label_upgrade_chatmacroslot"), (currentMacroSlots.ToString() + LocalizerUtility.Localized("Label_upgrade_fixed")));
		mineralDetailName = string.Format (LocalizerUtility.Localized ("Label_upgrade_else"), LocalizerUtility.Localized ("Label_upgrade_mineresearch"), (mineralLevel == maxLevel ? "MAX" : string.Format ("Lv {0}", mineralLevel)));
		expDetailName = string.Format(LocalizerUtility.Localized("Label_upgrade_else"), LocalizerUtility.Localized("Label_upgrade_experience"), (expLevel == maxLevel ? "MAX" : string.Format("Lv {0}", expLevel)));
	}

	void buyItem( int itemID ) {
		Packet packet = new Packet ();
		packet.type = Packet.Type.BUY_ITEM;
		BuyItem buyItem = new BuyItem ();
		buyItem.dataID = itemID;
		// The BuyItem payload carries only the item ID and is appended to the packet before the
		// packet is sent.
		Utility.AppendValue (packet, buyItem);
		ClientManager.SendPacket (packet, false);
	}
}
