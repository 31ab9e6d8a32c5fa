// Stand-in for UnityEngine's Android Java bridge (the Unity engine is not available here, nor Android): calls do nothing and return defaults; a Java object asked for is a blank one.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args)
		{
		}

		public void Call(string methodName, params object[] args)
		{
		}

		public T Call<T>(string methodName, params object[] args)
		{
			// the device has granted what the game's manifest asks for
			if (methodName == "checkSelfPermission")
				return (T)(object)true;
			return Blank<T>();
		}

		public T GetStatic<T>(string fieldName)
		{
			return Blank<T>();
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Blank<T>();
		}

		public void Dispose()
		{
		}

		static T Blank<T>()
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(null);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	// A C# object Java would call back; nothing calls it here.
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface)
		{
		}
	}
}
