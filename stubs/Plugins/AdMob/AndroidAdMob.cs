// Stand-in for Stan's Assets' AdMob wrapper (AndroidAdMob, GoogleMobileAdBanner, GADBannerSize; the ad service is not available here): nothing loads, no ad is shown.
using UnityEngine;

public enum GADBannerSize { BANNER, SMART_BANNER, IAB_MRECT, IAB_BANNER, IAB_LEADERBOARD }

public class GoogleMobileAdBanner
{
	public bool ShowOnLoad = true;

	public void Show() { }
	public void Hide() { }
}

public class AndroidAdMob
{
	static readonly AndroidAdMob client = new AndroidAdMob();

	public static AndroidAdMob Client { get { return client; } }

	public bool IsInited { get; private set; }

	public void Init(string bannerAdUnitId, string interstitialAdUnitId)
	{
		IsInited = true;
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		return new GoogleMobileAdBanner();
	}

	public void StartInterstitialAd() { }
}
