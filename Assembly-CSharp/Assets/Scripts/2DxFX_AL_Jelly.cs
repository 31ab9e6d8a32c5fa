/*
 * Builds and drives a "Jelly" shader material on a sprite or UI Image, and pushes inspector values
 * into it every frame. OnEnable creates the material, or adopts a supplied ForceMaterial, and
 * binds it to the renderer. Update then uses ShaderChange as a two-state switch between the forced
 * and the self-made material, and writes alpha, shadow, blend and effect parameters. OnDisable and
 * edit-mode OnDestroy put back a plain "UI/Default" material kept in defaultMaterial. A
 * SpriteRenderer is always checked before an Image, so a sprite wins when both exist.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[ExecuteInEditMode]
[AddComponentMenu("2DxFX/Advanced Lightning/Jelly")]
[System.Serializable]
public class _2dxFX_AL_Jelly : MonoBehaviour {

	[HideInInspector]
	public bool ActiveChange = true;
	[HideInInspector]
	public bool AddShadow = true;
	
	/// <summary>
	/// Shader path passed to Shader.Find, both when a private material is created and when
	/// ForceMaterial is rebound.
	/// </summary>
	string shader = "2DxFX/Advanced Lightning/Jelly";
	
	[HideInInspector]
	[Range(0, 1)]
	public float _Alpha = 1;
	[Range(0, 4)]
	[HideInInspector]
    public float Heat = 1;
    [HideInInspector]
	[Range(1, 2)]
	public float Inside = 1.1f;
    [Range(0, 4)]
	[HideInInspector]
    public float Speed = 1;
	
	[HideInInspector]
	public Material ForceMaterial;
	[HideInInspector]
	public bool ReceivedShadow;
	[HideInInspector]
	public int BlendMode;
	
	/// <summary>
	/// 0 means the private material is in use, or nothing has been applied yet; 1 means
	/// ForceMaterial has been applied. Update flips it when ForceMaterial is set or cleared.
	/// </summary>
	[HideInInspector]
	public int ShaderChange;
	/// <summary>
	/// Private material owned by this component; it is destroyed before being replaced so repeated
	/// swaps don't pile up materials.
	/// </summary>
	private Material tempMaterial;
	/// <summary>
	/// Fallback material restored when the effect is switched off; created once in OnEnable.
	/// </summary>
	private Material defaultMaterial;
	
	private Image CanvasImage;
	
	// Use this for initialization
	void Awake () 
	{
		if (gameObject.GetComponent<Image>() != null) 
		{
			CanvasImage = gameObject.GetComponent<Image>();
		}
	}
	
	void Start () 
	{
		// Start runs after OnEnable, so resetting to 0 here makes the first Update apply
		// ForceMaterial again if one is set.
		ShaderChange = 0;
	}
	
	/// <summary>
	/// Lets other code apply the current values at once instead of waiting for the next frame.
	/// </summary>
	public void CallUpdate () 
	{
		Update();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The Image may be added after Awake, so the cache is filled lazily here and in the other
		// callbacks.
		if (gameObject.GetComponent<Image>() != null) 
		{
			if (CanvasImage == null) 
			{
				CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		
		// Switch to the supplied material: the private one is dropped, and the flag blocks this
		// branch from running every frame.
		if ((ShaderChange == 0) && (ForceMaterial != null)) 
		{
			ShaderChange = 1;
			if (tempMaterial != null) 
			{
				DestroyImmediate (tempMaterial);
			}
			if (gameObject.GetComponent<SpriteRenderer>() != null) 
			{
				gameObject.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null) 
			{
				CanvasImage.material = ForceMaterial;
			}
			ForceMaterial.hideFlags = HideFlags.None;
			// The shader is reassigned so the forced material always renders with the Jelly
			// shader, whatever shader it held before.
			ForceMaterial.shader = Shader.Find (shader);
		}
		
		// ForceMaterial was cleared after being used: a fresh private material is built and the
		// state returns to 0.
		if ((ForceMaterial == null) && (ShaderChange == 1)) 
		{
			if (tempMaterial != null) 
			{
				DestroyImmediate (tempMaterial);
			}
			tempMaterial = new Material(Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;
			if (gameObject.GetComponent<SpriteRenderer>() != null) 
			{
				gameObject.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null) 
			{
				CanvasImage.material = tempMaterial;
			}
			ShaderChange = 0;
		}
		
		// All parameter writes go through the renderer's shared material, so any other object
		// sharing that material sees them too.
		if (ActiveChange) 
		{
			if (gameObject.GetComponent<SpriteRenderer>() != null) 
			{
				// Inverted before upload: an _Alpha of 1 sends 0, and 0.25 sends 0.75.
				gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_Alpha", 1.0f - _Alpha);
				
				// Shadows are cast only when both the _2DxFX.ActiveShadow flag and AddShadow are
				// true. Receiving shadows also changes the render queue and the _ShadowReceived
				// switch, and each branch sets all three together.
				if (_2DxFX.ActiveShadow && AddShadow) 
				{
					gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
					if (ReceivedShadow) 
					{
						gameObject.GetComponent<Renderer>().receiveShadows = true;
						gameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = 2450;
						gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_ShadowReceived", 1);
					}
					else 
					{
						gameObject.GetComponent<Renderer>().receiveShadows = false;
						gameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
						gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_ShadowReceived", 0);
					}
				}
				else 
				{
					gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
					gameObject.GetComponent<Renderer>().receiveShadows = false;
					gameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_ShadowReceived", 0);
				}
				
				// Each BlendMode from 0 to 8 maps to a fixed triple of blend op, source and
				// destination factors. Any other value writes nothing and leaves the material's
				// previous blend settings in place.
				if (BlendMode == 0) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 0);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 1);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 10);
				}
				if (BlendMode == 1) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 0);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 1);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 1);
				}
				if (BlendMode == 2) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 2);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 1);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 2);
				}
				if (BlendMode == 3) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 4);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 1);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 1);
				}
				if (BlendMode == 4) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 2);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 1);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 1);
				}
				if (BlendMode == 5) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 4);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 10);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 10);
				}
				if (BlendMode == 6) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 0);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 2);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 10);
				}
				if (BlendMode == 7) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 0);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 4);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 1);
				}
				if (BlendMode == 8) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_BlendOp", 2);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_SrcBlend", 7);
					gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_DstBlend", 2);
				}
				
				gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_Heat", Heat);
				gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_Inside", Inside);
				gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_Speed", Speed);
			}
			else if (gameObject.GetComponent<Image>() != null) 
			{
				CanvasImage.material.SetFloat("_Alpha", 1.0f - _Alpha);
				CanvasImage.material.SetFloat("_Heat", Heat);
				CanvasImage.material.SetFloat("_Inside", Inside);
				CanvasImage.material.SetFloat("_Speed", Speed);
			}
		}
	}
	
	void OnDestroy () 
	{
		if (gameObject.GetComponent<Image>() != null) 
		{
			if (CanvasImage == null) 
			{
				CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		
		// Only in the editor outside play mode; at runtime, destruction leaves materials as they
		// are.
		if ((Application.isPlaying == false) && (Application.isEditor == true)) 
		{
			if (tempMaterial != null) 
			{
				DestroyImmediate (tempMaterial);
			}
			
			// activeSelf is false when the whole object is being deactivated, and then the
			// material is left unchanged.
			if (gameObject.activeSelf && defaultMaterial != null) 
			{
				if (gameObject.GetComponent<SpriteRenderer>() != null) 
				{
					gameObject.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
					gameObject.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
				}
				else if (gameObject.GetComponent<Image>() != null) 
				{
					CanvasImage.material = defaultMaterial;
					CanvasImage.material.hideFlags = HideFlags.None;
				}
			}
		}
	}
	
	void OnDisable () 
	{
		if (gameObject.GetComponent<Image>() != null) 
		{
			if (CanvasImage == null) 
			{
				CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		
		// Restores the default only when this component alone is disabled while its object stays
		// active.
		if (gameObject.activeSelf && defaultMaterial != null) 
		{
			if (gameObject.GetComponent<SpriteRenderer>() != null) 
			{
				gameObject.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
				gameObject.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
			}
			else if (gameObject.GetComponent<Image>() != null) 
			{
				CanvasImage.material = defaultMaterial;
				CanvasImage.material.hideFlags = HideFlags.None;
			}
		}
	}
	
	void OnEnable () 
	{
		if (gameObject.GetComponent<Image>() != null) 
		{
			if (CanvasImage == null) 
			{
				CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		
		// Built once and reused, so toggling the component does not create new default materials.
		if (defaultMaterial == null) 
		{
			defaultMaterial = new Material(Shader.Find("UI/Default"));
		}
		
		if (ForceMaterial == null) 
		{
			ActiveChange = true;
			// Each enable without ForceMaterial builds a new private material. Any earlier one is
			// released only in Update's swap branch or in edit-mode OnDestroy.
			tempMaterial = new Material(Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;
			if (gameObject.GetComponent<SpriteRenderer>() != null) 
			{
				gameObject.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null) 
			{
				CanvasImage.material = tempMaterial;
			}
		}
		else 
		{
			// The supplied material is retargeted to the Jelly shader in place, so its other
			// property values carry over.
			ForceMaterial.shader = Shader.Find (shader);
			ForceMaterial.hideFlags = HideFlags.None;
			if (gameObject.GetComponent<SpriteRenderer>() != null) 
			{
				gameObject.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null) 
			{
				CanvasImage.material = ForceMaterial;
			}
		}
	}
}
