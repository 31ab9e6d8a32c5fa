/*
 * Holds one loaded native ad's text, image URLs and sizes; NativeAd sets every property from the
 * Android success callback, then raises OnNativeAdRequestSucceeded with this object as its
 * argument.
 */
using UnityEngine;
using System;

namespace IgawDisplayAd.NativeAd
{
	public class NativeAdModel : EventArgs
	{
		public NativeAdModel ()
		{

			
		}
		
		/// <summary>
		/// Each property stays null or zero until NativeAd assigns it.
		/// </summary>
		public string title { set; get; }
		public string iconImgURL { set; get; }
		public int iconHeight { set; get; }
		public int iconWidth { set; get; }
		public string summary_description { set; get; }
		public string detail_description { set; get; }
		public string screenshotsImgURL { set; get; }
		public int screenShotsHeight { set; get; }
		public int screenShotsWidth { set; get; }
		public string rating { set; get; }
		public string action { set; get; }


	}
}
