// Stand-in for UnityEngine's WWW (the Unity engine is not available here): a download a coroutine can wait on, handed on to UnityWebRequest.
using System;
using UnityEngine.Networking;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly UnityWebRequest _request;

		public WWW(string url)
		{
			_request = UnityWebRequest.Get(url);
			_request.SendWebRequest();
		}

		public string url
		{
			get { return _request.url; }
		}

		public bool isDone
		{
			get { return _request.isDone; }
		}

		public string error
		{
			get { return isDone ? _request.error : null; }
		}

		public byte[] bytes
		{
			get { return (isDone ? _request.data : null) ?? new byte[0]; }
		}

		// A new texture on each read, as in Unity; blank when the data is no picture.
		public Texture2D texture
		{
			get
			{
				Texture2D texture = new Texture2D(0, 0);
				texture.LoadImage(bytes);
				return texture;
			}
		}

		public static string EscapeURL(string s)
		{
			return UnityWebRequest.EscapeURL(s);
		}

		public void Dispose()
		{
			_request.Dispose();
		}

		// The coroutine waits until the download is done.
		public override bool keepWaiting
		{
			get { return !isDone; }
		}
	}
}
