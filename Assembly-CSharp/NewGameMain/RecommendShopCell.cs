/*
 * Picks a button behaviour for a recommended item from its use and layout types, sets the
 * background to the item sprite, and forwards clicks to that behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using sylefen;

public class RecommendShopCell : ShopCellBase
{
	private ShopBehaviour _behaviour;

	protected override void Refresh()
	{
		base.Refresh();
		_behaviour = null;
		// The special use type or Activeable layout is checked first, so it takes precedence over
		// the active or Passive checks.
		if ((ResourceManager.EItemUseType)_resItem.type == ResourceManager.EItemUseType.special
            || (ResourceManager.EUILayoutType)_resItem.uiType == ResourceManager.EUILayoutType.Activeable)
        {
            _behaviour = new MovableBehaviour();
        }
        else if ((ResourceManager.EItemUseType)_resItem.type == ResourceManager.EItemUseType.active
            || (ResourceManager.EUILayoutType)_resItem.uiType == ResourceManager.EUILayoutType.Passive)
        {
            // Items buyable while owned always stay purchasable; other items switch to the using
            // behaviour once the player holds a valid one.
            if (Constants.ItemID.IsBuyableIfHaveOne(_resItem.id))
            {
                _behaviour = new PurchasableBehaviour();
            }
            else
            {
                bool alreadyBought = myPlayer.hasValidItem(_resItem.id);
                if (!alreadyBought)
                {
                    _behaviour = new PurchasableBehaviour();
                }
                else
                {
                    _behaviour = new UsingBehaviour();
                }
            }
        }

		RefreshRecommend ();

        // An item matching neither branch gets no behaviour, so its button clicks are ignored.
        if (_behaviour != null)
        {
            _behaviour.Initialize(this);
            _behaviour.Refresh();
        }
	}

	public void OnClickButton()
	{
		if (_behaviour != null)
		{
			_behaviour.OnClickButton();
		}
	}

	private void RefreshRecommend()
	{
		background.sprite = GetPNGSprite ();
	}
}
