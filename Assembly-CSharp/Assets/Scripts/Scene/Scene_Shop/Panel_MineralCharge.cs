/*
 * Mineral charge popup that binds its cells to fixed item IDs by index, shows prices and
 * event-variant icons, and asks for confirmation before requesting a purchase from the shop scene.
 * Refresh runs on Awake and can be called again to re-check the event state.
 */
using UnityEngine;

public class Panel_MineralCharge : PopupPanel
{
	public Scene_Shop scene;
	public Cell_MineralCharge[] cells;

	int[] itemIDs = new int[] {
		3201,
		3202,
		3203,
		3204
	};

	public void Awake()
	{
		Refresh();
	}

	public void Refresh()
	{
		for (int i=0; i<cells.Length; ++i) {
			ResourceItem item = ResourceManager.get().getItemByID(itemIDs[i]);
			// The cell is initialised even when the item lookup fails; only the labels and images
			// are skipped.
			cells[i].init(this, itemIDs[i]);

			UILabel price = cells[i].price;
			UI2DSprite image = cells[i].productText;
			UITexture text = cells[i].mineralText;
			UITexture eventSprite = cells[i].eventSprite;

			if (item == null) {
				continue;
			}

			price.text = string.Format(LocalizerUtility.Localized("BUY_REQUIRE_COST"), item.cashPrice);

			if (item.spriteName != null)
			{
				// Event styling applies while the login result flags the mineral charge event and
				// this item's key, e.g. MineralCharge_3201, is not yet joined.
				bool event01 = GameManager.Get().loginResult.mineralChargeEvent && !GameManager.Get().IsEventJoined(string.Format("MineralCharge_{0}", itemIDs[i]));

				string baseName = item.spriteName.Replace("Cash", string.Empty);
				string spriteName;
				if (event01)
				{
					// During the event a spriteName of CashA becomes Korea_Icons9A_plus; otherwise
					// it becomes Korea_Icons9A.
					spriteName = string.Format("Korea_Icons9{0}_plus", baseName);
				}
				else
				{
					spriteName = string.Format("Korea_Icons9{0}", baseName);
				}

				Sprite sprite = Utility.LoadResource(spriteName, typeof(Sprite)) as Sprite;
				image.sprite2D = sprite;
				image.MakePixelPerfect();

				text.mainTexture = Utility.LoadResource(Localizer.LocalizingPath() + "minerals_Eng", typeof(Texture2D)) as Texture2D;
				text.MakePixelPerfect();

				if (event01)
				{
					eventSprite.gameObject.SetActive(true);
				}
				else
				{
					eventSprite.gameObject.SetActive(false);
				}
			}
		}
	}

	public void buyItem(int itemID)
	{
		ResourceItem item = ResourceManager.get().getItemByID(itemID);
		if (item != null) {
			GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("BUY_ITEM"), item.cashPrice), Panel_Alert.ButtonType.YES_NO, delegate (Panel_Alert alert, int result) {
				// Any result of 1 or more counts as confirmation; the buy request is sent first,
				// then the item is recorded as current on the scene.
				if (result >= 1) {
					scene.SendBuyItemRequest(itemID);
					scene.SetCurrentItem(itemID);
				}
			});
		}
	}
	
	public override bool OnBack()
	{
		if (isOpen == false) {
			return false;
		}

		scene.OnClickMineralChargeClose();
		return true;
	}
}
