/*
 * Box-opening popup that consumes every back press without acting, so back does not close it.
 */
using UnityEngine;

public class Panel_BoxOpening : PopupPanel
{
	public UISprite white;
	public UITexture box;

	public TweenAlpha whiteTweenAlpha;
	public TweenScale boxTweenScale;
	public TweenPosition boxTweenPosition;

	void Start ()
	{

	}

	public override bool OnBack()
	{
		return true;
	}
}
