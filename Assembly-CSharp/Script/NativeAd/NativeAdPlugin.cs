using UnityEngine;
using IgawDisplayAd.Common;

namespace IgawDisplayAd.NativeAd
{
	/// <summary>
	/// Native ad plugin.
	/// </summary>
	internal class NativeAdPlugin
	{
		/// <summary>
		/// The native ad.
		/// </summary>
		private AndroidJavaObject nativeAd;

		/// <summary>
		/// Initializes a new instance of the <see cref="IgawDisplayAd.NativeAd.NativeAdPlugin"/> class.
		/// </summary>
		/// <param name="listener">Event Callback Listener.</param>
		public NativeAdPlugin (INativeAdEventCallbackListener listener)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			
			// This Java class is separate from the interstitial one. It gets the current activity
			// and a proxy that forwards its callbacks to the listener.
			nativeAd = new AndroidJavaObject ("com.igaworks.nativead.unity.IgawNativeAdUnityPlugin", jo, new NativeAdEventCallbackListener(listener));
		}

		/// <summary>
		/// Create the ad with a specific spot key.
		/// </summary>
		/// <param name="spotkey">Spotkey.</param>
		public void create(string spotkey) {
			// NativeAd calls this once, from its constructor, before any other call reaches the
			// Java object.
			this.nativeAd.Call ("create", spotkey);
		}

		/// <summary>
		/// Loads the ad
		/// </summary>
		public void loadAd ()
		{
			// The non-generic Call discards any value the Java method returns.
			this.nativeAd.Call ("loadAd");
		}

		
		/// <summary>
		/// Destroies the ad.
		/// </summary>
		public void destroyAd()
		{
			this.nativeAd.Call ("destroyAd");
		}

		/// <summary>
		/// Gets the native ad contents.
		/// </summary>
		public string getNativeAdContents()
		{
			// Call<string> converts the Java String returned to a C# string. The method name must
			// match the Java side exactly.
			string result = this.nativeAd.Call<string> ("getNativeAdContents");
			return result;
		}

		/// <summary>
		/// Gets the native ad impression UR.
		/// </summary>
		public string getNativeAdImpressionURL()
		{
			string result = this.nativeAd.Call<string> ("getNativeAdImpressionURL");
			return result;
		}

		
		/// <summary>
		/// Gets the native ad click UR.
		/// </summary>
		public string getNativeAdClickURL()
		{
			string result = this.nativeAd.Call<string> ("getNativeAdClickURL");
			return result;
		}

		
		/// <summary>
		/// Reports a impression action
		/// </summary>
		public void impressionAction()
		{
			// Reports to the Java ad; nothing comes back to C# from this call.
			this.nativeAd.Call ("impressionAction");
		}
		
		
		/// <summary>
		/// Reports a click action
		/// </summary>
		public void clickAction()
		{
			this.nativeAd.Call ("clickAction");
		}
	}
}
