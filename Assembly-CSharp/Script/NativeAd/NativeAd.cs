using UnityEngine;
using System;
using IgawDisplayAd.Common;
using System.Runtime.CompilerServices;

namespace IgawDisplayAd.NativeAd
{
	/// <summary>
	/// Unlike the interstitial, the ad is bound to its spot key when constructed. Later calls take
	/// no key, and loaded content arrives as a NativeAdModel through OnNativeAdRequestSucceeded.
	/// </summary>
	public class NativeAd : INativeAdEventCallbackListener
	{
		/// <summary>
		/// The native ad plugin.
		/// </summary>
		private NativeAdPlugin nativeAdPlugin;

		/// <summary>
		/// The listener.
		/// </summary>
		private NativeAdEventCallbackListener listener;

		/// <summary>
		/// The spot key.(igaworks admin site zone_id)
		/// </summary>
		private string spotKey;


		/// <summary>
		/// The on native ad request succeeded event.
		/// </summary>
		private EventHandler<NativeAdModel> OnBannerAdRequestSucceededEvent = delegate{};
		/// <summary>
		/// The backing field name differs from the event name, but both refer to the same
		/// request-succeeded handlers. Add/remove are synchronized on the instance.
		/// </summary>
		public event EventHandler<NativeAdModel> OnNativeAdRequestSucceeded

		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnBannerAdRequestSucceededEvent = (EventHandler<NativeAdModel>)Delegate.Combine(OnBannerAdRequestSucceededEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnBannerAdRequestSucceededEvent = (EventHandler<NativeAdModel>)Delegate.Remove(OnBannerAdRequestSucceededEvent, value);
			}

		}

		/// <summary>
		/// The on native ad request failed event.
		/// </summary>
		private EventHandler<ErrorResult> OnNativeAdRequestFailedEvent = delegate{};
		/// <summary>
		/// This backing delegate also starts as a no-op, so failure callbacks with no subscribers
		/// do nothing.
		/// </summary>
		public event EventHandler<ErrorResult> OnNativeAdRequestFailed
			
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnNativeAdRequestFailedEvent = (EventHandler<ErrorResult>)Delegate.Combine(OnNativeAdRequestFailedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnNativeAdRequestFailedEvent = (EventHandler<ErrorResult>)Delegate.Remove(OnNativeAdRequestFailedEvent, value);
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="IgawDisplayAd.NativeAd.NativeAd"/> class.
		/// </summary>
		/// <param name="spotKey">Spot key.(igaworks admin site zone_id)</param>
		public NativeAd (string spotKey)
		{
			this.spotKey = spotKey;
			// The plugin must exist before create can pass the spot key to the Java side.
			this.nativeAdPlugin = new NativeAdPlugin (this);
			// This is the only place the key is handed over. Every later call acts on the ad
			// created here.
			this.nativeAdPlugin.create (spotKey);
		}




		void INativeAdEventCallbackListener.AdLoadSuccess (string title, string iconImgURL, int iconHeight, int iconWidth, string summary_description
		                                                   , string detail_description, string screenshotsImgURL, int screenShotsHeight, int screenShotsWidth
		                                                   , string rating, string action)
		{
			Debug.Log ("NativeAd.AdLoadSuccess");

			// A fresh model is built per callback, and every subscriber receives the same
			// instance. A handler that changes it affects handlers after it.
			NativeAdModel nativeViewModel = new NativeAdModel ();
			nativeViewModel.title = title;
			nativeViewModel.iconImgURL = iconImgURL;
			nativeViewModel.iconHeight = iconHeight;
			nativeViewModel.iconWidth = iconWidth;
			nativeViewModel.summary_description = summary_description;
			nativeViewModel.detail_description = detail_description;
			nativeViewModel.screenshotsImgURL = screenshotsImgURL;
			nativeViewModel.screenShotsHeight = screenShotsHeight;
			nativeViewModel.screenShotsWidth = screenShotsWidth;
			nativeViewModel.rating = rating;
			nativeViewModel.action = action;

			// Handlers run synchronously, on the thread that delivered the Java callback.
			if (OnBannerAdRequestSucceededEvent != null) {
				OnBannerAdRequestSucceededEvent (this, nativeViewModel);
			}
		}


		
		/// <summary>
		/// Ads the load failed. (interface)
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="errorMessage">Error message.</param>
		void INativeAdEventCallbackListener.AdLoadFailed (int errorCode, string errorMessage)
		{
			Debug.Log ("NativeAd.AdLoadFailed" + "\n" + "error_code : " + errorCode + "\t" + "error_message : " + errorMessage);
			
			if (OnNativeAdRequestFailedEvent != null) {
				// The error object is built only on this path, so a failure with no listeners
				// allocates nothing.
				ErrorResult errorResult = new ErrorResult ();
				errorResult.errorCode = errorCode;
				errorResult.errorMessage = errorMessage;
				OnNativeAdRequestFailedEvent (this, errorResult);
			}
			
		}

		/// <summary>
		/// Loads the ad
		/// </summary>
		public void loadAd() {
			// Requests content for the spot key given at construction.
			this.nativeAdPlugin.loadAd ();
		}

		/// <summary>
		/// Destroies the ad.
		/// </summary>
		public void destroyAd() {
			this.nativeAdPlugin.destroyAd ();
		}

		/// <summary>
		/// Gets the native ad contents.
		/// </summary>
		public void getNativeAdContents() {
			this.nativeAdPlugin.getNativeAdContents ();
		}

		/// <summary>
		/// Gets the native ad impression UR.
		/// </summary>
		public void getNativeAdImpressionURL() {
			this.nativeAdPlugin.getNativeAdImpressionURL ();
		}

		
		/// <summary>
		/// Gets the native ad click UR.
		/// </summary>
		public void getNativeAdClickURL() {
			this.nativeAdPlugin.getNativeAdClickURL ();
		}

		/// <summary>
		/// Impressions the action.
		/// </summary>
		public void impressionAction() {
			// Forwards the impression report to the Java ad.
			this.nativeAdPlugin.impressionAction ();
		}

		
		/// <summary>
		/// Clicks the action.
		/// </summary>
		public void clickAction() {
			// Forwards the click report to the Java ad.
			this.nativeAdPlugin.clickAction ();
		}
	}
}
