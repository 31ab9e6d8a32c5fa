// Stand-in for UnityEngine.Transform: the object hierarchy and its local/world placement (the Unity engine is not available here).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the parent/child tree and builds world placement by walking up through the parents.
	/// SetParent moves the object between a parent's children and PlayerLoop's root list, keeps
	/// world placement if asked, and reports activation changes.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		/// <summary>
		/// Only stored here: moves never set it, whereas Unity sets it on any change.
		/// </summary>
		public bool hasChanged { get; set; }

		internal Transform()
		{
		}

		public Transform parent
		{
			get { return parentValue; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentValue is not null)
					t = t.parentValue;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.children)
				{
					if (child.gameObjectValue.name == part)
					{
						next = child;
						break;
					}
				}
				if (next is null)
					return null;
				t = next;
			}
			return t;
		}

		/// <summary>
		/// Private here, while Unity exposes lossyScale publicly.
		/// </summary>
		Vector3 lossyScale
		{
			get
			{
				Vector3 s = localScale;
				for (Transform t = parentValue; t is not null; t = t.parentValue)
					s = Vector3.Scale(s, t.localScale);
				return s;
			}
		}

		public Vector3 position
		{
			get { return parentValue is null ? localPosition : parentValue.TransformPoint(localPosition); }
			set { localPosition = parentValue is null ? value : parentValue.InverseTransformPoint(value); }
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			for (Transform t = this; t is not null; t = t.parentValue)
				p = t.localRotation * Vector3.Scale(t.localScale, p) + t.localPosition;
			return p;
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(Divide(v.x, s.x), Divide(v.y, s.y), Divide(v.z, s.z));
		}

		public Quaternion rotation
		{
			get
			{
				Quaternion r = localRotation;
				for (Transform t = parentValue; t is not null; t = t.parentValue)
					r = t.localRotation * r;
				return r;
			}
			set
			{
				localRotation = parentValue is null ? value : Quaternion.Inverse(parentValue.rotation) * value;
			}
		}

		static float Divide(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentValue))
				return;
			for (Transform t = p; t is not null; t = t.parentValue)
				if (t == this)
					return;
			GameObject go = gameObjectValue;
			bool wasActive = go.activeInHierarchy;
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			int scene = root.gameObjectValue.sceneHandle;
			if (parentValue is not null)
				parentValue.children.Remove(this);
			else
				PlayerLoop.roots.Remove(go);
			parentValue = p;
			if (p is not null)
			{
				p.children.Add(this);
			}
			else
			{
				go.sceneHandle = scene;
				go.isAsset = false;
				PlayerLoop.roots.Add(go);
			}
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = p is not null ? p.lossyScale : Vector3.one;
				localScale = new Vector3(Divide(scale.x, ps.x), Divide(scale.y, ps.y), Divide(scale.z, ps.z));
			}
			if (wasActive != go.activeInHierarchy)
				PlayerLoop.ActivationChanged(go, !wasActive);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
