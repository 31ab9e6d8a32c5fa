// Stand-in for UnityEngine's Mesh and MeshFilter (the Unity engine is not available here): the geometry the code builds is kept, not drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps geometry without drawing it; bounds change only in RecalculateBounds or Clear.
	/// </summary>
	public class Mesh : Object
	{
		readonly List<int[]> _triangles = new List<int[]>();

		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public Bounds bounds { get; private set; }

		public int subMeshCount
		{
			get { return _triangles.Count; }
			set
			{
				while (_triangles.Count < value)
					_triangles.Add(new int[0]);
				if (_triangles.Count > value)
					_triangles.RemoveRange(value, _triangles.Count - value);
			}
		}

		public void MarkDynamic()
		{
		}

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			colors = new Color[0];
			_triangles.Clear();
			bounds = new Bounds();
		}

		/// <summary>
		/// Unlike Unity, an index past subMeshCount grows it, and bounds are not recalculated.
		/// </summary>
		public void SetTriangles(int[] triangles, int submesh)
		{
			if (subMeshCount <= submesh)
				subMeshCount = submesh + 1;
			_triangles[submesh] = triangles;
		}

		public void RecalculateBounds()
		{
			if (vertices.Length == 0)
			{
				bounds = new Bounds();
				return;
			}
			Vector3 min = vertices[0];
			Vector3 max = vertices[0];
			foreach (Vector3 v in vertices)
			{
				min = new Vector3(Mathf.Min(min.x, v.x), Mathf.Min(min.y, v.y), Mathf.Min(min.z, v.z));
				max = new Vector3(Mathf.Max(max.x, v.x), Mathf.Max(max.y, v.y), Mathf.Max(max.z, v.z));
			}
			bounds = new Bounds((min + max) * 0.5f, max - min);
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}
}
