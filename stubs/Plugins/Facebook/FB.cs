// Stand-in for the Facebook SDK (Facebook.Unity: FB, AccessToken, results; the service is not available here): initialises, but login does not happen and the Graph API answers with an error.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET, POST, DELETE }

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IGraphResult : IResult
	{
		IDictionary<string, object> ResultDictionary { get; }
		Texture2D Texture { get; }
	}

	internal class Result : ILoginResult, IGraphResult
	{
		public string Error { get; set; }
		public string RawResult { get { return string.Empty; } }
		public bool Cancelled { get; set; }
		public IDictionary<string, object> ResultDictionary { get { return new Dictionary<string, object>(); } }
		public Texture2D Texture { get { return null; } }
	}

	public class AccessToken
	{
		public string UserId { get; private set; }

		// Nobody is logged in.
		public static AccessToken CurrentAccessToken { get { return null; } }
	}

	public static class Utilities
	{
		public static bool TryGetValue<T>(this IDictionary<string, object> dictionary, string key, out T value)
		{
			object o;
			if (dictionary != null && dictionary.TryGetValue(key, out o) && o is T)
			{
				value = (T)o;
				return true;
			}
			value = default(T);
			return false;
		}
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn { get { return false; } }

		public static void Init(InitDelegate onInitComplete)
		{
			// Marks the SDK ready and calls onInitComplete before returning, where the real SDK
			// calls back once its initialisation is done.
			IsInitialized = true;
			if (onInitComplete != null) onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			if (callback != null) callback(new Result { Cancelled = true });
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
		{
			if (callback != null) callback(new Result { Error = "Not logged in" });
		}
	}
}
