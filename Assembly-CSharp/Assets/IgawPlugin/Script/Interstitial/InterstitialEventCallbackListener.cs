using IgawDisplayAd.Common;
using UnityEngine;

namespace IgawDisplayAd.Interstitial
{
	/// <summary>
	/// Interstitial event callback listener.
	/// </summary>
	internal class InterstitialEventCallbackListener : AndroidJavaProxy
	{
		/// <summary>
		/// callback listner for android
		/// </summary>
		public const string ANDROID_UNITY_COMMON_CALLBACK_CLASS_NAME = "com.igaworks.displayad.unity.IgawDisplayAdUnityCallbackListener";
		private IEventCallbackListener listener;


		/// <summary>
		/// The base name must match the Java listener interface. Unity finds the private methods
		/// below by name and parameter list, so renaming them or changing their signatures stops
		/// those callbacks from arriving.
		/// </summary>
		internal InterstitialEventCallbackListener (IEventCallbackListener listener) : base (ANDROID_UNITY_COMMON_CALLBACK_CLASS_NAME)
		{
			this.listener = listener;
		}

		/// <summary>
		/// Ads the load success. (called by android)
		/// </summary>
		private void AdLoadSuccess() {
			Debug.Log ("IIgawDisplayAdCallbackListener.AdLoadSuccess");

			// With no listener, the callback is logged and then dropped.
			if (listener != null) {
				listener.AdLoadSuccess ();
			}
		}
		
		/// <summary>
		/// Ads the load failed. (called by android)
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="errorMessage">Error message.</param>
		private void AdLoadFailed(int errorCode, string errorMessage) {
			Debug.Log ("IIgawDisplayAdCallbackListener.AdLoadFailed" + "\n" + "error_code : " + errorCode + "\t" + "error_message : " + errorMessage);
			
			if (listener != null) {
				listener.AdLoadFailed (errorCode, errorMessage);
			}
		}

		/// <summary>
		/// Ads the close. (called by android)
		/// </summary>
		private void AdClose() {
			Debug.Log ("IIgawDisplayAdCallbackListener.AdClose");
			listener.AdClose();
		}
	}
}
