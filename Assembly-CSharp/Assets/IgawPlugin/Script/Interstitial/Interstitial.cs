using UnityEngine;
using System;
using IgawDisplayAd.Common;
using System.Runtime.CompilerServices;

namespace IgawDisplayAd.Interstitial
{
	/// <summary>
	/// Wraps one Android interstitial for a single spot key and re-raises its Java callbacks as C#
	/// events.
	/// </summary>
	public class Interstitial : IEventCallbackListener
	{
		/// <summary>
		/// The fullscreen ad plugin.
		/// </summary>
		private InterstitialPlugin interstitialPlugin;

		/// <summary>
		/// The spot key.(igaworks admin site zone_id)
		/// </summary>
		private string spotKey;

		/// <summary>
		/// The on fullscreen adreceive success.
		/// </summary>
		private EventHandler<EventArgs> OnInterstitialReceiveSuccessEvent = delegate{};
		/// <summary>
		/// Each backing delegate starts as an empty no-op, so raising it with no subscribers does
		/// nothing. Synchronized add/remove lock the instance, so concurrent subscriptions keep
		/// each other's handlers.
		/// </summary>
		public event EventHandler<EventArgs> OnInterstitialReceiveSuccess
		
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnInterstitialReceiveSuccessEvent = (EventHandler<EventArgs>)Delegate.Combine(OnInterstitialReceiveSuccessEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added leaves the list unchanged.
				OnInterstitialReceiveSuccessEvent = (EventHandler<EventArgs>)Delegate.Remove(OnInterstitialReceiveSuccessEvent, value);
			}
			
		}
		
		/// <summary>
		/// The on fullscreen adreceive failed event.
		/// </summary>
		private EventHandler<ErrorResult> OnInterstitialReceiveFailedEvent = delegate{};
		public event EventHandler<ErrorResult> OnInterstitialReceiveFailed
		
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnInterstitialReceiveFailedEvent = (EventHandler<ErrorResult>)Delegate.Combine(OnInterstitialReceiveFailedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnInterstitialReceiveFailedEvent = (EventHandler<ErrorResult>)Delegate.Remove(OnInterstitialReceiveFailedEvent, value);
			}
			
		}
		
		/// <summary>
		/// The on fullscreen ad closed event.
		/// </summary>
		private EventHandler<EventArgs> OnInterstitialClosedEvent = delegate{};
		public event EventHandler<EventArgs> OnInterstitialClosed
		
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnInterstitialClosedEvent = (EventHandler<EventArgs>)Delegate.Combine(OnInterstitialClosedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnInterstitialClosedEvent = (EventHandler<EventArgs>)Delegate.Remove(OnInterstitialClosedEvent, value);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IgawDisplayAd.Interstitial.Interstitial"/> class.
		/// </summary>
		/// <param name="spotKey">Spot key.</param>
		public Interstitial (string spotKey)
		{
			this.spotKey = spotKey;
			// The plugin creates its Java object right away, so construction needs the running
			// Android Unity player activity.
			this.interstitialPlugin = new InterstitialPlugin (this);
		}

		/// <summary>
		/// Ads the load success. (interface)
		/// </summary>
		void IEventCallbackListener.AdLoadSuccess ()
		{
			Debug.Log ("Interstitial.AdLoadSuccess");

			// Handlers run synchronously, on the thread that delivered the Java callback.
			if (OnInterstitialReceiveSuccessEvent != null) {
				OnInterstitialReceiveSuccessEvent (this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Ads the load failed. (interface)
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="errorMessage">Error message.</param>
		void IEventCallbackListener.AdLoadFailed (int errorCode, string errorMessage)
		{
			Debug.Log ("Interstitial.AdLoadFailed" + "\n" + "error_code : " + errorCode + "\t" + "error_message : " + errorMessage);

			if (OnInterstitialReceiveFailedEvent != null) {
				// The error object is built only on this path and is shared by every subscriber.
				ErrorResult errorResult = new ErrorResult ();
				errorResult.errorCode = errorCode;
				errorResult.errorMessage = errorMessage;
				OnInterstitialReceiveFailedEvent (this, errorResult);
			}

		}
		
		/// <summary>
		/// Ads the close. (interface)
		/// </summary>
		void IEventCallbackListener.AdClose ()
		{
			Debug.Log ("Interstitial.AdClose");
			if (OnInterstitialClosedEvent != null) {
				OnInterstitialClosedEvent (this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Shows the fullscreen ad.
		/// </summary>
		public void showInterstitialAd() {
			// The key stored at construction is sent again on every show.
			interstitialPlugin.showInterstitialAd (spotKey);
		}
	}
}
