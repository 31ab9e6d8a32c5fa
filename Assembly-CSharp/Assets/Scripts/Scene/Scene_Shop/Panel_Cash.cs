/*
 * Cash charge popup whose Awake pairs each cell with an item ID by array position and loads its
 * icon and localized gas texture.
 */
using UnityEngine;

public class Panel_Cash : PopupPanel
{
	public Scene_Shop scene;

	public UIScrollView cashScrollView;	
	public UIGrid gasPanelGrid;
	public GameObject gasCellPrefab;

	bool waitForPurchase = false;

	ResourceItem itemToBuy;

	public Cell_CashCharge[] cashCells;

	int[] itemIDs = new int[] {
		3101,
		3102,
		3103,
		3104,
		3105
	};

	public void Awake()
	{
		// Cells pair with itemIDs by index, so itemIDs needs at least cashCells.Length entries.
		for (int i=0; i<cashCells.Length; ++i) {
			cashCells[i].init(this, itemIDs[i]);

			UI2DSprite image = cashCells[i].productText;
			UITexture text = cashCells[i].gasText;
			UITexture delievery = cashCells[i].delievery;

			int itemID = itemIDs[i];
			if (itemID == 3202) {
				if (delievery != null) {
					delievery.mainTexture = Utility.LoadResource(Localizer.LocalizingPath() + "chargeitem_best", typeof(Texture2D)) as Texture2D;
					delievery.MakePixelPerfect();
				}
			}

			ResourceItem item = ResourceManager.get().getItemByID(itemID);
			if (item != null && item.spriteName != null) {
				// The icon name is the item's spriteName with "Cash" removed and Korea_Icons9 put
				// in front; e.g. CashA loads Korea_Icons9A.
				Sprite sprite = Utility.LoadResource(string.Format("Korea_Icons9{0}", item.spriteName.Replace("Cash", string.Empty)), typeof(Sprite)) as Sprite;
				image.sprite2D = sprite;
				image.MakePixelPerfect();
			}

			text.mainTexture = Utility.LoadResource(Localizer.LocalizingPath() + "gas_Eng", typeof(Texture2D)) as Texture2D;
			text.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Back is consumed only while the panel is open, and it closes the panel through the scene.
	/// </summary>
	public override bool OnBack()
	{
		if (isOpen == false) {
			return false;
		}

		scene.OnClickCashChargeClose();
		return true;
	}

}
