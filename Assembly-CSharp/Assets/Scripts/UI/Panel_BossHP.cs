/*
 * Shows a boss's portrait, localized name and HP bar; Init fills them once, then Update rescales
 * the bar only on frames where the boss's HP differs from the last value seen.
 */
using UnityEngine;
using sylefen;
using DG.Tweening;

public class Panel_BossHP : MonoBehaviour
{
	[SerializeField]
	UIProgressBar _bossHP;

	[SerializeField]
	UISprite _bossPhoto;

	[SerializeField]
	UILabel _bossName;

	MovableUnit _boss;

	int _beforeHP;

	//--------------------------------------------------
	public void Init(MovableUnit boss)
	{

		if (boss == null)
			return;

		var binfo = ResourceManager.get().getUnitByID(boss.resourceUnit);

		// Non-boss units leave _boss null, so Update stays idle.
		if (binfo == null || !binfo.isBoss)
			return;

		_boss = boss;

		_bossPhoto.spriteName = binfo.bossPhoto;

		_bossName.text = LocalizerUtility.Localized(binfo.name);

		_bossHP.value = 1.0f;

		// The bar stays full until the unit's HP differs from this table value.
		_beforeHP = binfo.hp;

	}

	//--------------------------------------------------
	void Update()
	{
		if (_boss == null)
			return;

		if(_beforeHP != _boss.unitInfo.hp)
		{
			// For example, 250 of 1000 HP gives 0.25.
			_bossHP.value = (float)_boss.unitInfo.hp / (float)_boss.unitInfo.maxHP;

			_beforeHP = _boss.unitInfo.hp;
		}


	}
}
