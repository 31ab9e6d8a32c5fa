// Stand-in for UnityEngine's SystemInfo (the Unity engine is not available here): describes this machine.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		// Stable per machine, as a device id is.
		public static string deviceUniqueIdentifier
		{
			get { return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
		}

		public static string deviceModel
		{
			get { return Environment.MachineName; }
		}

		// The stand-in plays an Android player (Application.platform) on this machine's system.
		public static string operatingSystem
		{
			get { return "Android OS (" + RuntimeInformation.OSDescription + ")"; }
		}

		// Megabytes.
		public static int systemMemorySize
		{
			get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
		}
	}
}
