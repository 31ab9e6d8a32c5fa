/*
 * Opening-animation popup; OnCompleteShake re-centers the box pivot, and OnBack always returns
 * true.
 */
using UnityEngine;

public class Panel_NickColorOpening : PopupPanel
{
	public UISprite white;
	public UITexture box;
	public TweenAlpha whiteTweenAlpha;
	public TweenAlpha boxTweenAlpha;

	public void OnCompleteShake()
	{
		box.pivot = UIWidget.Pivot.Center;
	}

	public override bool OnBack()
	{
		return true;
	}
}
