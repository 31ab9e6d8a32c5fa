// Stand-in for the Unity Ads rewarded-video wrapper UnityAdsManager (the ad service is not available here): every request reports no fill.
using System;

public class UnityAdsManager
{
	private static UnityAdsManager _instance = new UnityAdsManager();

	public static UnityAdsManager GetInstance()
	{
		return _instance;
	}

	public void ShowRewardedAd(Action onFinished, Action onFailed)
	{
		if (onFailed != null)
			onFailed();
	}
}
