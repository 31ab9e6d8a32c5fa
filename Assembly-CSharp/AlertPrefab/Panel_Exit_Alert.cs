/*
 * Exit popup that shows an ad image. After the base setup it loads the exit texture and leaves
 * only cancel visible. Tapping the image opens the login result's exit link. onClickLogout reports
 * 1 and onClickExit reports 2 to the callback.
 */
using UnityEngine;
using DG.Tweening;

public class Panel_Exit_Alert : Panel_Alert
{
	[SerializeField] UITexture texture;

	public override void initialize(string message, ButtonType buttonType = ButtonType.OKAY, Callback callback = null, 
								string okLabel = null, string noLabel = null)
	{
		base.initialize(message, buttonType, callback);

		texture.mainTexture = GameManager.Get().adExitTexture;
		Utility.SetActive(cancelButton, true);
		Utility.SetActive(okayButton, false);
		Utility.SetActive(confirmButton, false);
	}
	
	public void onClickImage()
	{
		sylefen.LoginResult loginResult = GameManager.Get().loginResult;

		string adIdentifier = AndroidManager.getAdvertisingID();

		if(!string.IsNullOrEmpty(loginResult.exitADLink)){
			// Every {$UDID} placeholder is replaced with the device advertising ID; a null or
			// empty link opens nothing.
			string url = loginResult.exitADLink.Replace("{$UDID}", adIdentifier);
			
			Application.OpenURL(url);
		}
	}	

	/// <summary>
	/// Neither this nor onClickExit calls hide, so the panel stays up after the callback runs.
	/// </summary>
	public void onClickLogout()
	{
		if (callback != null) 
		{
			callback (this, 1);
		}
	}
	
	public void onClickExit()
	{
		if (callback != null) 
		{
			callback (this, 2);
		}
	}

}
