using UnityEngine;
using System;
using IgawDisplayAd.Common;
using System.Runtime.CompilerServices;

namespace IgawDisplayAd.PopupAd
{
	/// <summary>
	/// Wraps one Android popup ad for a single spot key and re-raises its Java callbacks as C#
	/// events.
	/// </summary>
	public class PopupAd : IEventCallbackListener
	{
		/// <summary>
		/// The popup ad plugin.
		/// </summary>
		private PopupAdPlugin popupAdPlugin;

		/// <summary>
		/// The spot key.(igaworks admin site zone_id)
		/// </summary>
		private string spotKey;

		/// <summary>
		/// The on popup ad receive success event.
		/// </summary>
		private EventHandler<EventArgs> OnPopupAdReceiveSuccessEvent = delegate{};
		/// <summary>
		/// Each backing delegate starts as an empty no-op, so raising it with no subscribers does
		/// nothing. Synchronized add/remove lock the instance.
		/// </summary>
		public event EventHandler<EventArgs> OnPopupAdReceiveSuccess
		
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnPopupAdReceiveSuccessEvent = (EventHandler<EventArgs>)Delegate.Combine(OnPopupAdReceiveSuccessEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added leaves the list unchanged.
				OnPopupAdReceiveSuccessEvent = (EventHandler<EventArgs>)Delegate.Remove(OnPopupAdReceiveSuccessEvent, value);
			}
			
		}
		
		/// <summary>
		/// The on popup ad receive failed event.
		/// </summary>
		private EventHandler<ErrorResult> OnPopupAdReceiveFailedEvent = delegate{};
		public event EventHandler<ErrorResult> OnPopupAdReceiveFailed
		
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnPopupAdReceiveFailedEvent = (EventHandler<ErrorResult>)Delegate.Combine(OnPopupAdReceiveFailedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnPopupAdReceiveFailedEvent = (EventHandler<ErrorResult>)Delegate.Remove(OnPopupAdReceiveFailedEvent, value);
			}
			
		}
		
		/// <summary>
		/// The on popup ad closed event.
		/// </summary>
		private EventHandler<EventArgs> OnPopupAdClosedEvent = delegate{};
		public event EventHandler<EventArgs> OnPopupAdClosed
		
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnPopupAdClosedEvent = (EventHandler<EventArgs>)Delegate.Combine(OnPopupAdClosedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnPopupAdClosedEvent = (EventHandler<EventArgs>)Delegate.Remove(OnPopupAdClosedEvent, value);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IgawDisplayAd.PopupAd.PopupAd"/> class.
		/// </summary>
		/// <param name="spotKey">Spot key.</param>
		public PopupAd (string spotKey)
		{
			this.spotKey = spotKey;
			// The plugin is created right away, so construction needs the running Android Unity
			// player activity.
			this.popupAdPlugin = new PopupAdPlugin (this);
		}

		/// <summary>
		/// Ads the load success. (interface)
		/// </summary>
		void IEventCallbackListener.AdLoadSuccess ()
		{
			Debug.Log ("PopupAd.AdLoadSuccess");
			
			// Handlers run synchronously, on the thread that delivered the Java callback.
			if (OnPopupAdReceiveSuccessEvent != null) {
				OnPopupAdReceiveSuccessEvent (this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Ads the load failed. (interface)
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="errorMessage">Error message.</param>
		void IEventCallbackListener.AdLoadFailed (int errorCode, string errorMessage)
		{
			Debug.Log ("PopupAd.AdLoadFailed" + "\n" + "error_code : " + errorCode + "\t" + "error_message : " + errorMessage);
			
			if (OnPopupAdReceiveFailedEvent != null) {
				// The error object is built only on this path and is shared by every subscriber.
				ErrorResult errorResult = new ErrorResult ();
				errorResult.errorCode = errorCode;
				errorResult.errorMessage = errorMessage;
				OnPopupAdReceiveFailedEvent (this, errorResult);
			}
			
		}
		
		/// <summary>
		/// Ads the close. (interface)
		/// </summary>
		void IEventCallbackListener.AdClose ()
		{
			Debug.Log ("PopupAd.AdClose");
			if (OnPopupAdClosedEvent != null) {
				OnPopupAdClosedEvent (this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Shows the popup ad.
		/// </summary>
		public void showPopupAd() {
			// The key stored at construction is sent again on every show.
			popupAdPlugin.showPopupAd (spotKey);
		}
	}
}
