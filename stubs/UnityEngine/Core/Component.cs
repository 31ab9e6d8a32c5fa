// Stand-in for UnityEngine.Component and UnityEngine.Behaviour (the Unity engine is not available here).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObjectValue;

		/// <summary>
		/// The getter does not check destroyed, so a destroyed component still returns its object
		/// here, unlike Unity, which throws MissingReferenceException.
		/// </summary>
		public GameObject gameObject { get { return gameObjectValue; } }
		public Transform transform { get { return gameObjectValue.transform; } }

		public override string name
		{
			get { return gameObjectValue is not null ? gameObjectValue.name : base.name; }
			set { if (gameObjectValue is not null) gameObjectValue.name = value; else base.name = value; }
		}

		public string tag
		{
			get { return gameObjectValue.tag; }
			set { gameObjectValue.tag = value; }
		}

		public T GetComponent<T>()
		{
			return gameObjectValue.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObjectValue.GetComponent(type);
		}

		public T[] GetComponents<T>()
		{
			return gameObjectValue.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObjectValue.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObjectValue.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return gameObjectValue.GetComponentsInChildren<T>(includeInactive);
		}

		public void GetComponentsInChildren<T>(System.Collections.Generic.List<T> results)
		{
			results.Clear();
			results.AddRange(gameObjectValue.GetComponentsInChildren<T>(false));
		}

		public T GetComponentInParent<T>()
		{
			return gameObjectValue.GetComponentInParent<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObjectValue.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObjectValue.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			gameObjectValue.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;
		internal bool awoken;
		internal bool enabledCalled;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value)
					return;
				enabledValue = value;
				if (!destroyed && gameObjectValue != null && gameObjectValue.activeInHierarchy)
					PlayerLoop.EnabledChanged(this, value);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return enabledValue && !destroyed && gameObjectValue != null && gameObjectValue.activeInHierarchy; }
		}
	}
}
