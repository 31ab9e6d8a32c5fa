/*
 * Shows one mineral package whose id is set in the inspector. It splits the total into base and
 * bonus amounts and raises both when the mineral charge event is on and not yet joined for this
 * item. Buying asks for confirmation, then shows a loading popup and sends the request through the
 * current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MineralCell : MonoBehaviour 
{
	const string BUY_MINERAL_ALERT = "BuyAlertGas";
	const string EVENT_FORMAT = "mineral_event_{0}";
	const string BONUS_FORMAT = "{0}+{1}";

    [SerializeField] private Text _totalMineral;
    [SerializeField] private Text _bonusMineral;
    [SerializeField] private Text _priceText;
    [SerializeField] private GameObject _event;
    public int resourceId;
	private ResourceItem _resItem;

	private void Start()
	{
		Initialize ();
	}

	private void Initialize()
	{
		_resItem = ResourceManager.Get ().getItemByID (resourceId);
		if (_resItem == null)
			return;

		Refresh ();
	}

	public void Refresh()
	{
        if (_resItem == null)
        {
            return;
        }

        bool isEvent = GameManager.Get().loginResult.mineralChargeEvent
            && !GameManager.Get().IsEventJoined(string.Format(EVENT_FORMAT, resourceId));

        int bonus = (int)_resItem.param2;
        // param1 is the total and param2 the bonus included in it; for param1 110 and param2 10,
        // mineral is 100.
        int mineral = (int)_resItem.param1 - bonus;

        if (isEvent)
        {
            // In the event, the total becomes twice param1: for 110/10, eventBonus is 120, the
            // total shows 220 and the bonus text reads 100+120.
            int eventBonus = bonus + (int)_resItem.param1;
            int totalMineral = mineral + eventBonus;
            _totalMineral.text = totalMineral.ToString();
            // When eventBonus is not positive, the bonus text keeps whatever it held before.
            if (eventBonus > 0)
            {
                _bonusMineral.text = string.Format(BONUS_FORMAT, mineral, eventBonus);
            }
        }
        else
        {
            _totalMineral.text = _resItem.param1.ToString();
            // Outside the event, 110/10 shows 110 and 100+10; a zero bonus clears the text.
            _bonusMineral.text = bonus > 0 ? string.Format(BONUS_FORMAT, mineral, bonus) : string.Empty;
        }

        _event.SetActive(isEvent);
        _priceText.text = _resItem.cashPrice.ToString();
    }

	public void OnClickBuy()
	{
        if (_resItem == null)
            return;

        string message = string.Format(LocalizerUtility.Localized(BUY_MINERAL_ALERT), _resItem.cashPrice);
		// The scene is captured at click time; if it is null, confirming does nothing.
		Scene_Base scene = GameManager.Get ().currentScene;
		Popup_TwoBtn.Show (message, delegate()
        {
            if (scene != null)
            {
                Popup_Loading.Show();
                scene.SendBuyItemRequest(_resItem.id, 0);
            }
        });
	}
}
