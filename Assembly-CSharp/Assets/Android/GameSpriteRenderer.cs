/*
 * Draws a sprite on a quad mesh it builds itself, adding a MeshFilter and MeshRenderer when they
 * are missing. Setting sprite or color raises a changed flag, and SetXFlip swaps in a slanted
 * shadow outline and runs Update at once.
 */
using UnityEngine;
using UnityEngine.Rendering;

public partial class GameSpriteRenderer : MonoBehaviour
{
	public Vector3[] vertices = new Vector3[4]
	{
		new Vector3(-0.5f, -0.5f, 0f),
		new Vector3(0.5f, -0.5f, 0f),
		new Vector3(-0.5f, 0.5f, 0f),
		new Vector3(0.5f, 0.5f, 0f)
	};

	/// <summary>
	/// Shadow outline: the bottom edge matches the quad, while the top corners move 0.7 to the
	/// right and down to y 0.2, giving a leaning parallelogram; xFlipShadowVertices mirrors it to
	/// the left.
	/// </summary>
	public Vector3[] defaultShadowVertices = new Vector3[4]
	{
		new Vector3(-0.5f, -0.5f, 0f),
		new Vector3(0.5f, -0.5f, 0f),
		new Vector3(1.2f, 0.2f, 0f),
		new Vector3(0.2f, 0.2f, 0f)
	};

	public Vector3[] xFlipShadowVertices = new Vector3[4]
	{
		new Vector3(-0.5f, -0.5f, 0f),
		new Vector3(0.5f, -0.5f, 0f),
		new Vector3(-0.2f, 0.2f, 0f),
		new Vector3(-1.2f, 0.2f, 0f)
	};

	private Sprite _sprite;

	private Mesh _mesh;

	private MeshRenderer _meshRenderer;

	private bool _changed;

	private Color _color = Color.white;

	public Sprite sprite
	{
		get
		{
			return _sprite;
		}
		set
		{
			if (_sprite == value)
			{
				return;
			}
			_sprite = value;
			// With no sprite the texture is cleared and the renderer hidden, so nothing is drawn.
			_meshRenderer.material.mainTexture = ((_sprite != null) ? _sprite.texture : null);
			_meshRenderer.enabled = _sprite != null;
			MarkAsChanged();
		}
	}

	public Color color
	{
		get
		{
			return _color;
		}
		set
		{
			if (!(_color == value))
			{
				MarkAsChanged();
				_color = value;
			}
		}
	}

	private void MarkAsChanged()
	{
		_changed = true;
	}

	public void Awake()
	{
		MeshFilter meshFilter = GetComponent<MeshFilter>();
		_mesh = new Mesh();
		_mesh.MarkDynamic();
		if (!meshFilter)
		{
			meshFilter = base.gameObject.AddComponent<MeshFilter>();
		}
		_meshRenderer = GetComponent<MeshRenderer>();
		if (!_meshRenderer)
		{
			_meshRenderer = base.gameObject.AddComponent<MeshRenderer>();
			// The shared 2D material is assigned only when this renderer is newly added; an
			// existing renderer keeps its own material.
			_meshRenderer.material = DataManager.get().material2D;
		}
		meshFilter.sharedMesh = _mesh;
	}

	private Vector2[] GenerateUV()
	{
		float num = _sprite.texture.width;
		float num2 = _sprite.texture.height;
		// Pixel edges become 0 to 1 UVs: a rect left of 64 on a 256-wide texture gives 0.25.
		float num3 = _sprite.rect.left / num;
		float num4 = _sprite.rect.right / num;
		float num5 = _sprite.rect.bottom / num2;
		float num6 = _sprite.rect.top / num2;
		return new Vector2[4]
		{
			new Vector2(num3, num6),
			new Vector2(num4, num6),
			new Vector2(num4, num5),
			new Vector2(num3, num5)
		};
	}

	public void SetXFlip(bool flip)
	{
		if (flip)
		{
			vertices = xFlipShadowVertices;
		}
		else
		{
			vertices = defaultShadowVertices;
		}
		// The flag is set before Update runs so the new outline is picked up in this same call.
		MarkAsChanged();
		Update();
	}
}
