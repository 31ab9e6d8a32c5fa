using IgawDisplayAd.Common;
using UnityEngine;

namespace IgawDisplayAd.NativeAd
{
	/// <summary>
	/// Native ad event callback listener.
	/// </summary>
	internal class NativeAdEventCallbackListener : AndroidJavaProxy
	{
		/// <summary>
		/// The android native ad callback class name.
		/// </summary>
		public const string ANDROID_NATIVEAD_CALLBACK_CLASS_NAME = "com.igaworks.nativead.unity.IgawNativeAdUnityCallbackListener";

		/// <summary>
		/// The listener.
		/// </summary>
		private INativeAdEventCallbackListener listener;
		
		
		/// <summary>
		/// The base name must match the Java callback interface. Unity matches the private methods
		/// by name and parameter list, so renaming them breaks delivery.
		/// </summary>
		internal NativeAdEventCallbackListener(INativeAdEventCallbackListener listener) : base(ANDROID_NATIVEAD_CALLBACK_CLASS_NAME)
		{
			this.listener = listener;
		}

		/// <summary>
		/// Ads the load success. (called by android)
		/// </summary>
		private void AdLoadSuccess(string title, string iconImgURL, int iconHeight, int iconWidth, string summary_description
		                           , string detail_description, string screenshotsImgURL, int screenShotsHeight, int screenShotsWidth
		                           , string rating, string action)
		{
			Debug.Log ("IgawNativeAdEventCallbackListener.AdLoadSuccess");
			
			// With no listener, the loaded content is logged and discarded.
			if (listener != null) {
				// Arguments keep the same order as received, and the order here matches the
				// interface method exactly.
				listener.AdLoadSuccess (title
				                        , iconImgURL
				                        , iconHeight
				                        , iconWidth
				                        , summary_description
				                        , detail_description
				                        , screenshotsImgURL
				                        , screenShotsHeight
				                        , screenShotsWidth
				                        , rating
				                        , action);
			}
		}
		
		
		/// <summary>
		/// Ads the load failed. (called by android)
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="errorMessage">Error message.</param>
		private void AdLoadFailed(int errorCode, string errorMessage)
		{
			// Failures are logged here even when no listener exists to receive them.
			Debug.Log ("IgawNativeAdEventCallbackListener.AdLoadFailed" + "\n" + "error_code : " + errorCode + "\t" + "error_message : " + errorMessage);
			
			if (listener != null) {
				listener.AdLoadFailed (errorCode, errorMessage);
			}
		}
	}
}
