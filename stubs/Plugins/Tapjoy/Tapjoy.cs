// Stand-in for the Tapjoy SDK (TapjoyUnity.Tapjoy, TJPlacement; the ad service is not available here): it never connects and every placement reports no fill.
using System;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public delegate void OnConnectSuccessHandler();

		public static event OnConnectSuccessHandler OnConnectSuccess;

		public static bool IsConnected { get { return false; } }

		/// <summary>
		/// This does nothing in this stub, so OnConnectSuccess is never raised, unlike the real
		/// SDK, which raises it once it connects.
		/// </summary>
		public static void Connect()
		{
		}

		public static void SetUserID(string userID)
		{
		}

		public static void TrackPurchase(string productId, double price)
		{
		}
	}

	public class TJPlacement
	{
		public delegate void OnContentReadyHandler(TJPlacement placement);
		public delegate void OnContentShowHandler(TJPlacement placement);
		public delegate void OnRequestFailureHandler(TJPlacement placement, string error);

		public static event OnContentReadyHandler OnContentReady;
		public static event OnContentShowHandler OnContentShow;
		public static event OnRequestFailureHandler OnRequestFailure;

		readonly string name;

		TJPlacement(string name)
		{
			this.name = name;
		}

		public static TJPlacement CreatePlacement(string placementName)
		{
			return new TJPlacement(placementName);
		}

		public string GetName()
		{
			return name;
		}

		public void RequestContent()
		{
			if (OnRequestFailure != null) OnRequestFailure(this, "No fill");
		}

		public bool IsContentReady()
		{
			return false;
		}

		public void ShowContent()
		{
		}
	}
}
