// Stand-in for UnityEngine's renderer components (the Unity engine is not available here): nothing is drawn; they hold what is set.
using UnityEngine.Rendering;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] _sharedMaterials = new Material[0];
		bool _instanced;

		public bool enabled { get; set; } = true;
		public bool receiveShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public bool useLightProbes { get; set; }

		public Material sharedMaterial
		{
			get { return _sharedMaterials.Length > 0 ? _sharedMaterials[0] : null; }
			set { _sharedMaterials = new Material[] { value }; _instanced = false; }
		}

		// As in Unity, reading material gives this renderer its own copies of the shared materials.
		public Material material
		{
			get { return materials.Length > 0 ? materials[0] : null; }
			set { sharedMaterial = value; _instanced = true; }
		}

		public Material[] materials
		{
			get
			{
				if (!_instanced)
				{
					for (int i = 0; i < _sharedMaterials.Length; i++)
					{
						if (_sharedMaterials[i] != null)
							_sharedMaterials[i] = new Material(_sharedMaterials[i]);
					}
					_instanced = true;
				}
				// The stored array itself is returned, so setting an element changes this
				// renderer; Unity returns a copy.
				return _sharedMaterials;
			}
			set { _sharedMaterials = value ?? new Material[0]; _instanced = true; }
		}
	}

	public class MeshRenderer : Renderer
	{
		public bool castShadows
		{
			get { return shadowCastingMode != ShadowCastingMode.Off; }
			set { shadowCastingMode = value ? ShadowCastingMode.On : ShadowCastingMode.Off; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		// As in Unity, a sprite renderer starts with the default sprite material.
		public SpriteRenderer()
		{
			sharedMaterial = new Material(Shader.Find("Sprites/Default")) { name = "Sprites-Default" };
		}

		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component
	{
	}
}
