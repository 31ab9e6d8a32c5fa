/*
 * Close destroys the panel and calls ShowGetEmblemAnimation(false) on GameManager.
 */
using UnityEngine;

public class Panel_GetEmblemAnimation : MonoBehaviour
{
	public UISprite emblemSprite;
	public UILabel emblemName;

	public void Close()
	{
		Destroy(gameObject);
		GameManager.Get().ShowGetEmblemAnimation(false);
	}
}
