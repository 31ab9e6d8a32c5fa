/*
 * Shows a name and a still of the given unit: the first frame of the unit sprite's performer
 * action, or of its n1 action when performer is missing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ECUser : MonoBehaviour
{
	public Text nameText;

	public SpriteRenderer spriteRenderer;

	public void Set(string name, int unitID)
	{
		this.nameText.text = name;
		ResourceUnit unitByID = ResourceManager.Get().getUnitByID(unitID);
		ResourceSprite.Action action;
		if (unitByID.sprite.hasAction("performer"))
		{
			action = unitByID.sprite.actions["performer"];
		}
		else
		{
			action = unitByID.sprite.actions["n1"];
		}
		ResourceSprite.Action action2 = action;
		this.spriteRenderer.sprite = action2.shots[0].sprite;
	}
}
