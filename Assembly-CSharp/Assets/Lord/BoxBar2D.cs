/*
 * Draws a horizontal fill bar as a mesh of two quads, each in its own submesh: a 40 by 8 outer
 * quad and an inner quad 1.5 units smaller and one unit nearer in local z. Awake builds the mesh,
 * the color setter tints the inner quad, and setValue moves the inner quad's right edge to show a
 * fraction. setValue returns early until Awake has made the mesh.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class BoxBar2D : MonoBehaviour {
	Mesh mMesh;
	/// <summary>
	/// Starts at 1, so a first setValue within 0.01 of 1 leaves the bar full.
	/// </summary>
	float currentValue = 1f;
	Color mColor = Color.red;

	public Color color
	{
		get
		{
			return this.mColor;
		}
		set
		{
			if (mColor == value)
				return;

			this.mColor = value;
			// Colors follow vertex order: the first four are the outer quad (white), the last four
			// are the inner quad.
			List<Color> mColors = new List<Color>();
            mColors.AddRange(new Color[] { Color.white, Color.white, Color.white, Color.white });
			mColors.AddRange(new Color[] { mColor, mColor, mColor, mColor });
			MeshFilter meshFilter = base.GetComponent<MeshFilter>();
			if (meshFilter != null && meshFilter.sharedMesh != null)
			{
				meshFilter.sharedMesh.colors = mColors.ToArray();
			}
		}
	}

	void Awake()
	{
		var mFilter = GetComponent<MeshFilter>();
		if (mFilter == null)
		{
			mFilter = gameObject.AddComponent<MeshFilter>();
		}
		List<Vector3> vertices;
		List<Color> colors;
		List<int> triangles;
		Vector3 size;
		var mRenderer = GetComponent<MeshRenderer>();
		if (mRenderer == null)
		{
			mRenderer = gameObject.AddComponent<MeshRenderer>();
		}
		mFilter.sharedMesh = mMesh = new Mesh();
		vertices = new List<Vector3>();
		colors = new List<Color>();
		triangles = new List<int>();
		size = new Vector3(40f, 8f, 1f);
        Material material = Resources.Load("BarBlack", typeof(Material)) as Material;
        // Both submeshes use the same material, loaded from Resources.
        mFilter.sharedMesh.subMeshCount = 2;
        mRenderer.materials = new Material[]{material, material};
		vertices.Add(new Vector3(-0.5f * size.x, -0.5f * size.y, 0f));
		vertices.Add(new Vector3(0.5f * size.x, -0.5f * size.y, 0f));
		vertices.Add(new Vector3(0.5f * size.x, 0.5f * size.y, 0f));
		vertices.Add(new Vector3(-0.5f * size.x, 0.5f * size.y, 0f));
		// Shrinks the inner quad from 40 by 8 to 38.5 by 6.5.
		size -= Vector3.one * 1.5f;
		vertices.Add(new Vector3(-0.5f * size.x, -0.5f * size.y, -1));
		vertices.Add(new Vector3(0.5f * size.x, -0.5f * size.y, -1));
		vertices.Add(new Vector3(0.5f * size.x, 0.5f * size.y, -1));
		vertices.Add(new Vector3(-0.5f * size.x, 0.5f * size.y, -1));
		colors.AddRange(new Color[] { Color.white, Color.white, Color.white, Color.white });
		colors.AddRange(new Color[] { mColor, mColor, mColor, mColor });
		mMesh.vertices = vertices.ToArray();
		mMesh.colors = colors.ToArray();

		triangles.Clear();
		// Each quad is two triangles sharing its first vertex.
		triangles.AddRange(new int[]{2, 1, 0});
		triangles.AddRange(new int[]{3, 2, 0});
		mMesh.SetTriangles(triangles.ToArray(), 0);
		triangles.Clear();
		triangles.AddRange(new int[]{6, 5, 4});
		triangles.AddRange(new int[]{7, 6, 4});
		mMesh.SetTriangles(triangles.ToArray(), 1);
		// Puts the bar 44 units above its parent's origin.
		transform.localPosition = new Vector3(0, 44f, 0);
	}

	public void setValue(float value)
	{
		if (mMesh == null)
			return;

        if (Mathf.Abs(currentValue - value) < 0.01f)
            return;

        currentValue = value;

		var size = new Vector3(40f, 8f, 1f);
		List<Vector3> vertices = new List<Vector3>();
		vertices.Add(new Vector3(-0.5f * size.x, -0.5f * size.y, 0));
		vertices.Add(new Vector3(0.5f * size.x, -0.5f * size.y, 0));
		vertices.Add(new Vector3(0.5f * size.x, 0.5f * size.y, 0));
		vertices.Add(new Vector3(-0.5f * size.x, 0.5f * size.y, 0));
		size -= Vector3.one * 1.5f;
		vertices.Add(new Vector3(-0.5f * size.x, -0.5f * size.y, -1));
		// The right edge is at (-0.5 + value) * 38.5; value 0.5 gives x = 0 (half full), value 0
		// gives zero width.
		vertices.Add(new Vector3((-0.5f + value) * size.x, -0.5f * size.y, -1));
		vertices.Add(new Vector3((-0.5f + value) * size.x, 0.5f * size.y, -1));
		vertices.Add(new Vector3(-0.5f * size.x, 0.5f * size.y, -1));
		// Only positions change; colors and triangles from Awake stay.
		mMesh.vertices = vertices.ToArray();
	}
}
