/*
 * Shows a nickname colour result. A colour code with the rare prefix picks a sprite from _rares;
 * any other code is read as hex and tints the base sprite. The name is then rendered in that
 * colour.
 */
using UnityEngine;
using UnityEngine.UI;
using sylefen;

public class Popup_ColorBalloon : PopupBase {
	private const string RARE_PREFIX = "RARE_";
	private const string DOWN = "down";
	[SerializeField] private Text _name;
	[SerializeField] private Image _color;
	[SerializeField] private Sprite _base;
	[SerializeField] private Sprite[] _rares;

	private static readonly Vector3 TWO = new Vector3(2.0f,2.0f);
	private static readonly Vector2 POSITION = new Vector2(0.0f,40.0f);

	public void Initialize(TNickColor result, string name) {
		Refresh(result, name);
	}

	private void Refresh(TNickColor result, string name) {
		SetColor(result, name);
	}

	private void SetColor(TNickColor result, string name) {
		if(result.colorCode.StartsWith("RARE_")) {
			int rareID = 1;
			// The number after the prefix is one-based: "RARE_3" parses to 3 and, after the
			// decrement, selects _rares[2]. Rare sprites are drawn untinted in white.
			int.TryParse(result.colorCode.Replace("RARE_", string.Empty), out rareID);

			rareID--;
			_color.sprite = _rares[rareID];
			_color.color = Color.white;
		}
		else {
			_color.sprite = _base;
			_color.color = Utility.HexToColor(result.colorCode);
		}

		_name.text = Utility.ToUguiFormat(Utility.NickColor(name, result.colorID));
	}
}
