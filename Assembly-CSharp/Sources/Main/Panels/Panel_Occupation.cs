/*
 * Shows one team's capture gauge and a state label, and hides itself when neither gauge is
 * positive. When both gauges are positive, red takes precedence.
 */
using UnityEngine;
using sylefen;

public class Panel_Occupation : MonoBehaviour
{
	[SerializeField] private UILabel _stateLabel;
	[SerializeField] private UISlider _slider;

	public void Set(bool inBattle, int currentTeam, float redGauge, float blueGauge)
	{
		bool isShowSlider = redGauge > 0 ? true : blueGauge > 0;
		this.gameObject.SetActive(isShowSlider);

		if(inBattle)
		{
			_stateLabel.text = LocalizerUtility.Localized("occupation_state_in_battle");
		}
		else
		{
			// Outside battle, the first word depends on whether red's gauge is positive, which
			// matches the sprite choice below.
			_stateLabel.text = string.Format("{0} {1}", redGauge > 0 ? StrDictionary.str(3013) : StrDictionary.str(3014), StrDictionary.str(3015));
		}

		UISprite background = _slider.backgroundWidget.GetComponent<UISprite>();
		UISprite foreground = _slider.foregroundWidget.GetComponent<UISprite>();

		// If both gauges are zero, the object is already hidden and the slider keeps its previous
		// look and value.
		if(redGauge > 0)
		{
			background.spriteName = "occupation_01_bar_02_red";
			foreground.spriteName = "occupation_01_bar_04_red";
			_slider.value = redGauge;
		}
		else if(blueGauge > 0)
		{
			background.spriteName = "occupation_01_bar_02_blue";
			foreground.spriteName = "occupation_01_bar_04_blue";
			_slider.value = blueGauge;
		}
	}
}
