// Stand-in for the TnkAd SDK's Plugin (the ad service is not available here): no ad is ever shown.
namespace TnkAd
{
	public class Plugin
	{
		static readonly Plugin instance = new Plugin();

		public static Plugin Instance { get { return instance; } }

		public void initInstance() { }
		public void setUserName(string userName) { }
		public void prepareInterstitialAdForCPC() { }
		public void showInterstitialAd() { }
		public void showAdList() { }
	}
}
