// Stand-in for the Unity player's frame loop, driven by the Host one frame at a time (the Unity engine is not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		sealed class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float repeat;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<Behaviour> behaviours = new List<Behaviour>();
		static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();

		// The Host sets these: where Resources.Load reads and where PlayerPrefs are kept.
		public static string resourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static string prefsFile = Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json");

		public static int frameCount { get; private set; }

		// What a text on screen shows, printed in place of drawing it: the object's path and the text.
		public static void ShowText(Component text, string value)
		{
			if (string.IsNullOrEmpty(value) || text.gameObject == null)
				return;
			string path = text.gameObject.name;
			for (Transform t = text.transform.parent; t != null; t = t.parent)
				path = t.gameObject.name + "/" + path;
			Debug.Log("Text " + path + ": " + value);
		}

		// What the player does when the application ends: OnApplicationQuit to every behaviour, then the prefs are written.
		public static void Shutdown()
		{
			// Only OnApplicationQuit is sent here; unlike Unity, no OnDisable or OnDestroy follows
			// for the objects still alive at quit.
			foreach (Behaviour b in behaviours.ToArray())
				if (b is MonoBehaviour && !b.destroyed)
					Messages.Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		public static void RunFrame(float dt)
		{
			frameCount++;
			Time.deltaTime = dt;
			Time.time += dt;
			// No FixedUpdate message is sent, and WaitForFixedUpdate coroutines resume once per
			// frame here, unlike Unity, which runs fixed steps on their own clock, calling
			// FixedUpdate and resuming these coroutines after each step, zero or more times a
			// frame.
			ResumeCoroutines(Coroutine.Wait.FixedUpdate);
			RunStarts();
			CallAll("Update");
			RunInvokes();
			ResumeCoroutines(Coroutine.Wait.Frame);
			CallAll("LateUpdate");
			ResumeCoroutines(Coroutine.Wait.EndOfFrame);
			RunDestroys();
			SceneManager.RunPendingLoads();
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.done);
		}

		internal static IEnumerable<GameObject> AllGameObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				AddTree(root.transform, all);
			return all;
		}

		static void AddTree(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObjectValue);
			foreach (Transform child in t.children)
				AddTree(child, all);
		}

		// Awake once, then OnEnable when the behaviour is enabled in an active object; Start waits for the next frame.
		internal static void Wake(Behaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				behaviours.Add(b);
				if (b is MonoBehaviour)
				{
					pendingStart.Add((MonoBehaviour)b);
					Messages.Call(b, "Awake");
				}
			}
			if (b.enabledValue && !b.enabledCalled && !b.destroyed && b.gameObjectValue.activeInHierarchy)
			{
				b.enabledCalled = true;
				if (b is MonoBehaviour)
					Messages.Call(b, "OnEnable");
			}
		}

		static void Disable(Behaviour b)
		{
			if (!b.enabledCalled)
				return;
			b.enabledCalled = false;
			if (b is MonoBehaviour)
				Messages.Call(b, "OnDisable");
		}

		internal static void EnabledChanged(Behaviour b, bool enabled)
		{
			if (enabled)
				Wake(b);
			else
				Disable(b);
		}

		internal static void ActivationChanged(GameObject go, bool active)
		{
			if (active)
				Activate(go);
			else
				Deactivate(go);
		}

		static void Activate(GameObject go)
		{
			if (!go.activeSelfValue || go.destroyed)
				return;
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour && !c.destroyed && go.activeInHierarchy)
					Wake((Behaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				Activate(child.gameObjectValue);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is Behaviour))
					continue;
				Disable((Behaviour)c);
				if (c is MonoBehaviour)
					StopCoroutines((MonoBehaviour)c, r => true);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObjectValue.activeSelfValue)
					Deactivate(child.gameObjectValue);
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in pendingStart.ToArray())
			{
				if (mb.destroyed)
				{
					pendingStart.Remove(mb);
					continue;
				}
				if (!mb.isActiveAndEnabled)
					continue;
				pendingStart.Remove(mb);
				mb.started = true;
				IEnumerator routine = Messages.Call(mb, "Start") as IEnumerator;
				if (routine != null && mb.isActiveAndEnabled)
					StartCoroutine(mb, routine);
			}
		}

		static void CallAll(string message)
		{
			foreach (Behaviour b in behaviours.ToArray())
			{
				MonoBehaviour mb = b as MonoBehaviour;
				if (mb is not null && mb.started && mb.isActiveAndEnabled)
					Messages.Call(mb, message);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in coroutines)
				if (ReferenceEquals(c.owner, owner) && !c.done && match(c))
					c.done = true;
		}

		static void ResumeCoroutines(Coroutine.Wait phase)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done)
					continue;
				bool due;
				switch (c.wait)
				{
					case Coroutine.Wait.Seconds:
						due = phase == Coroutine.Wait.Frame && Time.time >= c.resumeAt;
						break;
					case Coroutine.Wait.Coroutine:
						due = false;
						break;
					default:
						due = c.wait == phase;
						break;
				}
				if (due)
					Step(c);
			}
		}

		// Runs the coroutine to its next yield and records what it waits for.
		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				if (c.owner.destroyed)
				{
					c.done = true;
					break;
				}
				IEnumerator top = c.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					c.done = true;
					break;
				}
				if (!moved)
				{
					c.stack.Pop();
					if (c.stack.Count == 0)
						c.done = true;
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds)
				{
					c.wait = Coroutine.Wait.Seconds;
					c.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				}
				else if (y is WaitForEndOfFrame)
				{
					c.wait = Coroutine.Wait.EndOfFrame;
				}
				else if (y is WaitForFixedUpdate)
				{
					c.wait = Coroutine.Wait.FixedUpdate;
				}
				else if (y is Coroutine)
				{
					Coroutine other = (Coroutine)y;
					if (other.done)
						continue;
					c.wait = Coroutine.Wait.Coroutine;
					other.waiters.Add(c);
				}
				else if (y is IEnumerator)
				{
					c.stack.Push((IEnumerator)y);
					continue;
				}
				else
				{
					c.wait = Coroutine.Wait.Frame;
				}
				return;
			}
			foreach (Coroutine w in c.waiters.ToArray())
				if (!w.done && w.wait == Coroutine.Wait.Coroutine)
					Step(w);
			c.waiters.Clear();
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour owner)
		{
			invokes.RemoveAll(e => ReferenceEquals(e.owner, owner));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.time > Time.time || !invokes.Contains(e))
					continue;
				if (e.repeat > 0f)
					e.time = Math.Max(e.time + e.repeat, Time.time);
				else
					invokes.Remove(e);
				if (e.owner.destroyed)
				{
					invokes.Remove(e);
					continue;
				}
				System.Reflection.MethodInfo m = Messages.Find(e.owner.GetType(), e.method, null);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
				else
					Messages.Invoke(e.owner, m, null);
			}
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> e in destroyQueue.ToArray())
			{
				if (e.Value > Time.time)
					continue;
				destroyQueue.Remove(e);
				if (!e.Key.destroyed)
					DestroyNow(e.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go is not null)
			{
				if (go.activeInHierarchy)
					Deactivate(go);
				Transform t = go.transform;
				if (t.parentValue is not null)
					t.parentValue.children.Remove(t);
				else
					roots.Remove(go);
				DestroyTree(go);
				return;
			}
			Component c = obj as Component;
			if (c is not null)
			{
				if (c is Transform)
				{
					Debug.LogError("Destroying the transform component is not allowed.");
					return;
				}
				if (c is Behaviour)
					Disable((Behaviour)c);
				DestroyComponent(c);
				c.gameObjectValue.components.Remove(c);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components.ToArray())
				DestroyComponent(c);
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObjectValue);
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed)
				return;
			c.destroyed = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb is null)
				return;
			StopCoroutines(mb, r => true);
			CancelInvokes(mb);
			if (mb.awoken)
				Messages.Call(mb, "OnDestroy");
		}
	}
}
