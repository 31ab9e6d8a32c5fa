/*
 * Shows a score of up to six digits as a row of digit sprites, hiding leading zero places above
 * the ones digit. SetScore stores the value and toggles the container, and RefreshScore splits the
 * value into digits and picks each sprite through GetSpriteName.
 */
using UnityEngine;

public class Defense2Score : MonoBehaviour
{
	[SerializeField]
	private GameObject _gameObject;

	[SerializeField]
	private UISprite _score1;

	[SerializeField]
	private UISprite _score10;

	[SerializeField]
	private UISprite _score100;

	[SerializeField]
	private UISprite _score1000;

	[SerializeField]
	private UISprite _score10000;

	[SerializeField]
	private UISprite _score100000;

	private int _score;

	/// <summary>
	/// Digits are rebuilt only when show is true, so a hidden display keeps its old sprites until
	/// the next visible call.
	/// </summary>
	public void SetScore(bool show, int score = 0)
	{
		this._score = score;
		if (show)
		{
			this.RefreshScore();
		}
		this._gameObject.SetActive(show);
	}

	private void RefreshScore()
	{
		// Each digit is the score modulo a power of ten, integer-divided down; 2045 gives 5, 4, 0,
		// 2, 0, 0 from the ones place upward.
		int num = this._score % 10;
		int num2 = (this._score % 100 - num) / 10;
		int num3 = (this._score % 1000 - num2) / 100;
		int num4 = (this._score % 10000 - num3) / 1000;
		int num5 = (this._score % 100000 - num4) / 10000;
		int num6 = (this._score % 1000000 - num4) / 100000;
		// flag turns true at the first nonzero digit from the top, so 2045 hides the two highest
		// places but still shows its hundreds zero.
		bool flag = false;
		if (!flag && num6 == 0)
		{
			Utility.SetActive(this._score100000, false);
		}
		else
		{
			flag = true;
			Utility.SetActive(this._score100000, true);
			this._score100000.spriteName = this.GetSpriteName(num6);
		}
		if (!flag && num5 == 0)
		{
			Utility.SetActive(this._score10000, false);
		}
		else
		{
			flag = true;
			Utility.SetActive(this._score10000, true);
			this._score10000.spriteName = this.GetSpriteName(num5);
		}
		if (!flag && num4 == 0)
		{
			Utility.SetActive(this._score1000, false);
		}
		else
		{
			flag = true;
			Utility.SetActive(this._score1000, true);
			this._score1000.spriteName = this.GetSpriteName(num4);
		}
		if (!flag && num3 == 0)
		{
			Utility.SetActive(this._score100, false);
		}
		else
		{
			flag = true;
			Utility.SetActive(this._score100, true);
			this._score100.spriteName = this.GetSpriteName(num3);
		}
		if (!flag && num2 == 0)
		{
			Utility.SetActive(this._score10, false);
		}
		else
		{
			flag = true;
			Utility.SetActive(this._score10, true);
			this._score10.spriteName = this.GetSpriteName(num2);
		}
		// The ones digit is always assigned, so a score of zero still shows one digit.
		this._score1.spriteName = this.GetSpriteName(num);
	}

	private string GetSpriteName(int n)
	{
		return "default_num_" + n;
	}
}
