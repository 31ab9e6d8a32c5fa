using UnityEngine;
using IgawDisplayAd.Common;

namespace IgawDisplayAd.Interstitial
{
	/// <summary>
	/// Interstitial plugin.
	/// </summary>
	internal class InterstitialPlugin
	{
		/// <summary>
		/// The interstitial ad.
		/// </summary>
		AndroidJavaObject interstitialAd;

		/// <summary>
		/// Initializes a new instance of the <see cref="IgawDisplayAd.Interstitial.InterstitialPlugin"/> class.
		/// </summary>
		/// <param name="listener">Event Callback Listener.</param>
		public InterstitialPlugin(IEventCallbackListener listener)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			// The Java ad gets the current activity and a proxy that forwards its callbacks to the
			// given listener.
			this.interstitialAd = new AndroidJavaObject ("com.igaworks.interstitial.android.InterstitialAd", jo, new InterstitialEventCallbackListener(listener));
		}

		/// <summary>
		/// Shows the InterstitialAd.
		/// </summary>
		/// <param name="spotkey">Spotkey.</param>
		public void showInterstitialAd(string spotkey) {
			// The method name must match the Java method exactly; a mismatch fails only at run
			// time.
			this.interstitialAd.Call ("showInterstitialAd", spotkey);
		}
	}
}
