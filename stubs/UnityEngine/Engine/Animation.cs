// Stand-in for UnityEngine's animation components and assets (the Unity engine is not available here): nothing plays; the state the code sets stays set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
	}

	// What an animation's event passes to the method it names.
	public class AnimationEvent
	{
		public string stringParameter { get; set; }
		public float floatParameter { get; set; }
	}

	public class Animator : Behaviour
	{
		readonly HashSet<string> _triggers = new HashSet<string>();
		readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

		public float speed { get; set; } = 1f;

		string _state;

		public void Play(string stateName)
		{
			_state = stateName;
		}

		public void SetTrigger(string name)
		{
			_triggers.Add(name);
		}

		public void SetBool(string name, bool value)
		{
			_bools[name] = value;
		}
	}

	// Holds no clips here, so Play finds none to play.
	public class Animation : Behaviour
	{
		public bool Play()
		{
			return false;
		}

		public bool Play(string animation)
		{
			return false;
		}

		public void Stop()
		{
		}

		public void Rewind()
		{
		}
	}
}
