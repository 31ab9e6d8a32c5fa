// Stand-in for UnityEngine.Networking's UnityWebRequest (the Unity engine is not available here): real HTTP GET through System.Net.Http; the game's *.game.example hosts go to the GAME_HOST setting.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	/// <summary>
	/// Fetches a URL on a worker task and reads file URIs from disk; any failure, an unset
	/// GAME_HOST included, goes to error.
	/// </summary>
	public class UnityWebRequest : IDisposable
	{
		static readonly HttpClient _client = new HttpClient();

		Task _task;

		public UnityWebRequest(string url)
		{
			this.url = url;
		}

		public string url { get; private set; }
		public string error { get; private set; }
		public long responseCode { get; private set; }
		public byte[] data { get; private set; }

		public bool isDone
		{
			get { return _task != null && _task.IsCompleted; }
		}

		public static UnityWebRequest Get(string url)
		{
			return new UnityWebRequest(url);
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		/// <summary>
		/// Returns nothing, unlike Unity's async operation, so callers poll isDone.
		/// </summary>
		public void SendWebRequest()
		{
			_task = Task.Run(Fetch);
		}

		async Task Fetch()
		{
			try
			{
				Uri uri = new Uri(url);
				if (uri.IsFile)
				{
					data = await File.ReadAllBytesAsync(uri.LocalPath);
					return;
				}
				uri = ToGameHost(uri);
				using (HttpResponseMessage response = await _client.GetAsync(uri))
				{
					responseCode = (long)response.StatusCode;
					data = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode)
						error = responseCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		// The game's own hosts are served by the machine GAME_HOST (host:port) names.
		static Uri ToGameHost(Uri uri)
		{
			if (uri.Host != "game.example" && !uri.Host.EndsWith(".game.example", StringComparison.OrdinalIgnoreCase))
				return uri;
			string gameHost = Environment.GetEnvironmentVariable("GAME_HOST");
			if (string.IsNullOrEmpty(gameHost))
				throw new InvalidOperationException("GAME_HOST is not set; " + uri.Host + " is not called");
			Uri target = new Uri("http://" + gameHost);
			UriBuilder builder = new UriBuilder(uri);
			builder.Host = target.Host;
			builder.Port = target.Port;
			return builder.Uri;
		}

		public void Dispose()
		{
			data = null;
		}
	}
}
