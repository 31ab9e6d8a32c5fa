/*
 * Keeps two team point counts and a remaining-switch count as label text, starting at 0, 0 and 3.
 * KillSwitch adds a point to team 0 or 1 and lowers the remaining count, never below zero.
 * RoundEnd resets only the remaining count.
 */
using UnityEngine;
using sylefen;
using UnityEngine.UI;

public class Panel_SwitchPoint : MonoBehaviour
{
	[SerializeField] UILabel[] _totalPoint;
	[SerializeField] UILabel _curLeftSwitch;

	void Start ()
	{
		Reset();
	}
	public void Reset()
	{
		_totalPoint[0].text = 0.ToString();
		_totalPoint[1].text = 0.ToString();
		_curLeftSwitch.text = 3.ToString();
	}

	public void KillSwitch(int team)
	{
		if (team != 0 && team != 1)
			return;

		// The label text is parsed back as the stored value, so it must hold a plain integer.
		int curKill = int.Parse(_totalPoint[team].text);
		_totalPoint[team].text = (curKill + 1).ToString();

		int curLeft = int.Parse(_curLeftSwitch.text);
		if(curLeft > 0)
			_curLeftSwitch.text = (curLeft - 1).ToString();
	}

	public void RoundEnd()
	{
		_curLeftSwitch.text = 3.ToString();
	}
}
