// Stand-in for the IGAWorks SDK's missing parts (IgawDisplayAd.Common listeners, ErrorResult, PopupAdPlugin, the IgaworksUnityAOS analytics / Adpopcorn bridge); the ad service is not available here: ads report no fill.
using System;

namespace IgawDisplayAd.Common
{
	public interface IEventCallbackListener
	{
		void AdLoadSuccess();
		void AdLoadFailed(int errorCode, string errorMessage);
		void AdClose();
	}

	public interface INativeAdEventCallbackListener
	{
		void AdLoadSuccess(string title, string iconImgURL, int iconHeight, int iconWidth, string summary_description,
			string detail_description, string screenshotsImgURL, int screenShotsHeight, int screenShotsWidth, string rating, string action);
		void AdLoadFailed(int errorCode, string errorMessage);
	}

	public class ErrorResult : EventArgs
	{
		public int errorCode;
		public string errorMessage;
	}

	internal static class NoFill
	{
		public const int Code = 5000;
		public const string Message = "No fill";
	}
}

namespace IgawDisplayAd.PopupAd
{
	public class PopupAdPlugin
	{
		readonly IgawDisplayAd.Common.IEventCallbackListener listener;

		public PopupAdPlugin(IgawDisplayAd.Common.IEventCallbackListener listener)
		{
			this.listener = listener;
		}

		public void showPopupAd(string spotKey)
		{
			// Every call here reports a load failure to the listener at once, so AdLoadSuccess and
			// AdClose are never called; the real plugin requests an ad.
			if (listener != null) listener.AdLoadFailed(IgawDisplayAd.Common.NoFill.Code, IgawDisplayAd.Common.NoFill.Message);
		}
	}
}

namespace IgaworksUnityAOS
{
	/// <summary>
	/// These bodies are empty here, so nothing reaches the native SDK.
	/// </summary>
	public static class IgaworksUnityPluginAOS
	{
		public static void InitPlugin()
		{
		}

		public static class Common
		{
			public static void startApplication() { }
			public static void startSession() { }
			public static void endSession() { }
			public static void setUserId(string userId) { }
		}

		public static class Adpopcorn
		{
			public static void openOfferwall() { }
		}
	}
}
