/*
 * A shop cell for one cash item. init binds the cell to its panel and item ID and sets up the
 * platform price label. onClick starts a purchase through Scene_Shop, and OnGift opens a social
 * panel for gifting the item. The two infinite-gas items and the prime item get extra handling: if
 * the player already holds any of them, the purchase is refused with an alert. Otherwise the
 * player must accept a yes/no confirmation before the item is bought.
 */
using UnityEngine;
using sylefen;

public class Cell_CashCharge : MonoBehaviour
{
    private const int InfiniteGasItemID = 3200;
    private const int InfiniteGasPlusItemID = 3201;
    private const int PrimeItemID = 3202;

    public Panel_Cash panel;
    public int itemID;

	public UI2DSprite productText;
	public UITexture gasText;
	public UITexture delievery;
    public GameObject giftBtn;

    public PlatformLabel iapPrice;

    void Awake() {
    }

    public void init(Panel_Cash panel, int itemID) {
        this.panel = panel;
        this.itemID = itemID;

        iapPrice.Initialize(itemID);
    }

    public void onClick() {
		if (itemID == InfiniteGasItemID || itemID == InfiniteGasPlusItemID || itemID == PrimeItemID)
		{
			MyPlayer myPlayer = GameManager.Get().myPlayer;
			if(myPlayer.hasValidItem(InfiniteGasItemID, false) || myPlayer.hasValidItem(InfiniteGasPlusItemID, false) || myPlayer.hasValidItem(PrimeItemID, false))
			{
				string bError;
				// Holding any one of the three items blocks all three; only the prime item gets a
				// different message.
				if (itemID != PrimeItemID)
					bError = LocalizerUtility.Localized("Error_AlreadyPurchasedInfiniteGas");
				else
					bError = LocalizerUtility.Localized("Error_NeedPrimePurchaseInfiniteGas");
				GameManager.Get().showAlert(bError, Panel_Alert.ButtonType.OKAY, null);
				
				return;
			}

			string text;
			ResourceItem item = ResourceManager.@get().getItemByID (itemID);
			if (itemID == PrimeItemID) {
				text = LocalizerUtility.Localized ("Buy_Prime_Description");
			} else {
				// The third value is param1 plus thirty times param2, so param1 100 and param2 10
				// give 400.
				text = string.Format (LocalizerUtility.Localized ("Buy_InfiniteGas_Description"), item.param1, item.param2, (item.param1 + (item.param2 * 30)));
			}
			
			GameManager.Get().showAlert(text, Panel_Alert.ButtonType.YES_NO, (Panel_Alert alert, int result) => {
				// Result 1 is taken as the yes button; any other result cancels without a message.
				if (result == 1) {
					Scene_Shop.Get().BuyItem(itemID);
				}
			});
		}
		else
		{
			Scene_Shop.Get().BuyItem(itemID);
		}
    }

    public void OnGift()
    {
        if (!GameManager.Get().CanGiftCash)
        {
            GameManager.Get().showAlert(LocalizerUtility.Localized("MSG_CANNOT_GIFT_OWNED_ITEM"), Panel_Alert.ButtonType.OKAY, null);
            return;
        }

        ResourceItem item = ResourceManager.@get().getItemByID(itemID);
        if(item == null)
            return;

        GameObject prefab = Resources.Load("prefabs/socialpanel", typeof(GameObject)) as GameObject;
        if(prefab == null)
            return;

        // The social panel is created as a child of the panel's scene object, and gifting stops
        // quietly if the item or prefab is missing.
        GameObject friendTransWindow = NGUITools.AddChild(panel.scene.gameObject, prefab);
        if (friendTransWindow != null)
        {
            Panel_FriendsClans component = friendTransWindow.GetComponent<Panel_FriendsClans>();
            component.Show(Panel_FriendsClans.Type.GIFT, item);
        }
    }
}
