/*
 * A mineral shop cell: init stores its panel and item ID, and onClick passes that ID to the
 * panel's buyItem, so init must run first.
 */
using UnityEngine;
using sylefen;

public class Cell_MineralCharge : MonoBehaviour {
    public Panel_MineralCharge panel;
    public int itemID;

	public UILabel price;

	public UI2DSprite productText;
	public UITexture mineralText;
	public UITexture eventSprite;

    public void init(Panel_MineralCharge panel, int itemID) {
        this.panel = panel;
		this.itemID = itemID;
    }

    public void onClick() {
        panel.buyItem(itemID);
	}
} 
