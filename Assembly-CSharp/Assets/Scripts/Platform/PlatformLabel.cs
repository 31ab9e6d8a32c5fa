/*
 * Writes the in-app price of the resource item with the given id, for the current nation, into a
 * UILabel, a uGUI Text or both on the same object, and does nothing if neither exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlatformLabel : MonoBehaviour {
	public	int		id;

	private	UILabel	_label;
	private Text	_uguiText;

	private void Start() {
		this.Initialize(id);
	}

	public void Initialize(int id) {
		this._label = GetComponent<UILabel>();
		this._uguiText = GetComponent<Text>();

		if (this._label == null && this._uguiText == null) {
			return;
		}

		ResourceItem item = ResourceManager.get().getItemByID(id);
		// premium is fixed to true, so column 0 of the price table is always read.
		bool premium = true;
		string[,] price = item.IAPPrice; 
		string nationPrice = price[(int)Global.GlobalManager.Get().nation,(premium == true)?(0):(1)];

		string priceString = nationPrice;

		if (this._label != null) {
			this._label.text = priceString;
		}
		if (this._uguiText != null) {
			this._uguiText.text = priceString;
		}
	}
}
