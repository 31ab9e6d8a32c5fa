/*
 * When the change flag is set, Update rebuilds the two-triangle quad from vertices, sprite UVs
 * (zero without a sprite) and one color.
 */
using UnityEngine;

public partial class GameSpriteRenderer : MonoBehaviour
{
	private static readonly int[] TRIANGLES = new int[6] { 0, 1, 2, 0, 2, 3 };

	public void Update()
	{
		if (!_changed || _mesh == null)
		{
			return;
		}
		_changed = false;
		_mesh.vertices = vertices;
		_mesh.uv = (_sprite != null) ? GenerateUV() : new Vector2[4];
		_mesh.colors = new Color[4] { _color, _color, _color, _color };
		_mesh.SetTriangles(TRIANGLES, 0);
		_mesh.RecalculateBounds();
	}
}
