/*
 * Puts a material built on the compression shader onto a sprite renderer or UI Image on the same
 * GameObject, and pushes the component's fields into that material. OnEnable either makes a
 * private material from the shader or adopts ForceMaterial and sets its shader. Update then uses
 * ShaderChange to switch between the forced and private materials. While ActiveChange is set, it
 * writes alpha and the Parasite value, and on sprites also shadow and blend settings. OnDisable,
 * and OnDestroy in the editor outside play mode, put back a default material built from the
 * "UI/Default" shader.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[AddComponentMenu("2DxFX/Advanced Lightning/CompressionFX")]
[ExecuteInEditMode()]
[Serializable()]
public class _2dxFX_AL_CompressionFX : MonoBehaviour {
	[HideInInspector()]
	public Material ForceMaterial;
	
	[HideInInspector()]
	public bool ReceivedShadow = false;
	
	[HideInInspector()]
	public int BlendMode = 0;
	
	[HideInInspector()]
	public int ShaderChange = 0;
	
	[HideInInspector()]
	public bool ActiveChange = true;
	
	[HideInInspector()]
	public bool AddShadow = true;
	
	private Material tempMaterial = null;
	
	private Material defaultMaterial = null;
	
	private Image CanvasImage = null;
	
	private string shader = "Hidden/_2dxFX/_Advanced_2DxFX_Lightning2D_/_Compression_FX";
	
	[HideInInspector()]
	[Range(0f, 1f)]
	public float _Alpha = 1f;
	
	[HideInInspector()]
	[Range(1f, 128f)]
	public float Parasite = 64f;

	private void Awake ()
	{
		// Only the Image is cached; the sprite path looks up its Renderer on every use.
		if (gameObject.GetComponent<Image>() != null)
		{
			this.CanvasImage = gameObject.GetComponent<Image>();
		}
	}

	private void Start ()
	{
		// Resetting to 0 lets the first Update apply a ForceMaterial that was set before the
		// component started.
		this.ShaderChange = 0;
	}
	
	/// <summary>
	/// Lets other code apply the current field values at once, outside the normal frame loop.
	/// </summary>
	public void CallUpdate ()
	{
		this.Update();
	}

	private void Update ()
	{
		if (gameObject.GetComponent<Image>() != null)
		{
			if (this.CanvasImage == null)
			{
				this.CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		// Runs once per assignment of ForceMaterial: setting the flag to 1 keeps this branch from
		// repeating until ForceMaterial is cleared again.
		if ((this.ShaderChange == 0) && (this.ForceMaterial != null))
		{
			this.ShaderChange = 1;
			if (this.tempMaterial != null)
			{
				// DestroyImmediate frees the private material at once and also works outside play
				// mode.
				UnityEngine.Object.DestroyImmediate(this.tempMaterial);
			}
			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
				// A SpriteRenderer takes precedence; the Image is used only when no SpriteRenderer
				// exists.
				base.GetComponent<Renderer>().sharedMaterial = this.ForceMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null)
			{
				this.CanvasImage.material = this.ForceMaterial;
			}
			this.ForceMaterial.hideFlags = HideFlags.None;
			// The forced material's own shader is overwritten, so the assigned asset itself
			// changes.
			this.ForceMaterial.shader = Shader.Find(this.shader);
		}
		// When ForceMaterial is cleared after being applied, a fresh private material replaces it
		// and the flag returns to 0, so assigning a ForceMaterial again re-runs the branch above.
		if ((this.ForceMaterial == null) && (this.ShaderChange == 1))
		{
			if (this.tempMaterial != null)
			{
				UnityEngine.Object.DestroyImmediate(this.tempMaterial);
			}
			this.tempMaterial = new Material(Shader.Find(this.shader));
			this.tempMaterial.hideFlags = HideFlags.None;
			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
				base.GetComponent<Renderer>().sharedMaterial = this.tempMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null)
			{
				this.CanvasImage.material = this.tempMaterial;
			}
			this.ShaderChange = 0;
		}
		// Values go to sharedMaterial, so every renderer sharing that material sees the change.
		if (this.ActiveChange)
		{
			// Sprites receive alpha, shadow, blend and "_P". Images receive only alpha and "_P".
			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
				(base.GetComponent<Renderer>().sharedMaterial).SetFloat ("_Alpha", (float) (1f - this._Alpha));
				// Shadows need both the global _2DxFX.ActiveShadow switch and this object's
				// AddShadow.
				if ((_2DxFX.ActiveShadow) && (this.AddShadow))
				{
					base.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
					// Receiving shadows uses queue 2450, Unity's AlphaTest queue, with _UseSH 1.
					// Otherwise it uses 3000, the Transparent queue, with _UseSH 0.
					if (this.ReceivedShadow == true)
					{
						base.GetComponent<Renderer>().receiveShadows = true;
						(base.GetComponent<Renderer>().sharedMaterial).renderQueue = 2450;
						(base.GetComponent<Renderer>().sharedMaterial).SetInt("_UseSH", 1);
					}
					else
					{
						base.GetComponent<Renderer>().receiveShadows = false;
						(base.GetComponent<Renderer>().sharedMaterial).renderQueue = 3000;
						(base.GetComponent<Renderer>().sharedMaterial).SetInt("_UseSH", 0);
					}
				}
				else
				{
					// With shadows off, the renderer is reset fully, so switching AddShadow off
					// undoes the earlier settings.
					base.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
					base.GetComponent<Renderer>().receiveShadows = false;
					(base.GetComponent<Renderer>().sharedMaterial).renderQueue = 3000;
					(base.GetComponent<Renderer>().sharedMaterial).SetInt("_UseSH", 0);
				}
				// Each BlendMode 0–8 writes a preset triple of _UseEff, _UseAdd2 and _UseSP2; for
				// example, 5 writes 4, 10, 10. Other values leave the material's previous triple
				// in place.
				switch (this.BlendMode)
				{
					case 0:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 0);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 1);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 10);
						break;
					case 1:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 0);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 1);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 1);
						break;
					case 2:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 2);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 1);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 2);
						break;
					case 3:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 4);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 1);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 1);
						break;
					case 4:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 2);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 1);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 1);
						break;
					case 5:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 4);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 10);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 10);
						break;
					case 6:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 0);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 2);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 10);
						break;
					case 7:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 0);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 4);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 1);
						break;
					case 8:
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseEff", 2);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseAdd2", 7);
						(base.GetComponent<Renderer>().sharedMaterial).SetInt ("_UseSP2", 2);
						break;
				}
				(base.GetComponent<Renderer>().sharedMaterial).SetFloat("_P", this.Parasite);
			}
			else if (gameObject.GetComponent<Image>() != null)
			{
				(this.CanvasImage.material).SetFloat("_Alpha", (float) (1f - this._Alpha));
				(this.CanvasImage.material).SetFloat("_P", this.Parasite);
			}
		}
	}

	/// <summary>
	/// Restores the default material only in the editor outside play mode; during play, destruction
	/// leaves the material as it is.
	/// </summary>
	private void OnDestroy ()
	{
		if (gameObject.GetComponent<Image>() != null)
		{
			if (this.CanvasImage == null)
			{
				this.CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		if ((Application.isPlaying == false) && (Application.isEditor == true))
		{
			if (this.tempMaterial != null)
			{
				UnityEngine.Object.DestroyImmediate(this.tempMaterial);
			}
			// The default is restored only if the object itself is active.
			if (gameObject.activeSelf && (this.defaultMaterial != null))
			{
				if (gameObject.GetComponent<SpriteRenderer>() != null)
				{
					base.GetComponent<Renderer>().sharedMaterial = this.defaultMaterial;
					(base.GetComponent<Renderer>().sharedMaterial).hideFlags = HideFlags.None;
				}
				else if (gameObject.GetComponent<Image>() != null)
				{
					this.CanvasImage.material = this.defaultMaterial;
					(this.CanvasImage.material).hideFlags = HideFlags.None;
				}
			}
		}
	}

	/// <summary>
	/// Runs in both edit and play mode, putting the default material back whenever the component is
	/// disabled.
	/// </summary>
	private void OnDisable ()
	{
		if (gameObject.GetComponent<Image>() != null)
		{
			if (this.CanvasImage == null)
			{
				this.CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		if (gameObject.activeSelf && (this.defaultMaterial != null))
		{
			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
				base.GetComponent<Renderer>().sharedMaterial = this.defaultMaterial;
				(base.GetComponent<Renderer>().sharedMaterial).hideFlags = HideFlags.None;
			}
			else if (gameObject.GetComponent<Image>() != null)
			{
				this.CanvasImage.material = this.defaultMaterial;
				(this.CanvasImage.material).hideFlags = HideFlags.None;
			}
		}
	}

	/// <summary>
	/// Runs at each enable. It either builds a new private material or re-adopts ForceMaterial, so
	/// the effect returns after a disable.
	/// </summary>
	private void OnEnable ()
	{
		if (gameObject.GetComponent<Image>() != null)
		{
			if (this.CanvasImage == null)
			{
				this.CanvasImage = gameObject.GetComponent<Image>();
			}
		}
		if (this.defaultMaterial == null)
		{
			// Built once and kept, so repeated enables reuse the same default material.
			this.defaultMaterial = new Material(Shader.Find("UI/Default"));
		}
		if (this.ForceMaterial == null)
		{
			// Using the private material forces updates back on.
			this.ActiveChange = true;
			this.tempMaterial = new Material(Shader.Find(this.shader));
			this.tempMaterial.hideFlags = HideFlags.None;
			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
				base.GetComponent<Renderer>().sharedMaterial = this.tempMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null)
			{
				this.CanvasImage.material = this.tempMaterial;
			}
		}
		else
		{
			// As in Update, the forced material's shader is replaced before it is assigned.
			this.ForceMaterial.shader = Shader.Find(this.shader);
			this.ForceMaterial.hideFlags = HideFlags.None;
			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
				base.GetComponent<Renderer>().sharedMaterial = this.ForceMaterial;
			}
			else if (gameObject.GetComponent<Image>() != null)
			{
				this.CanvasImage.material = this.ForceMaterial;
			}
		}
	}
}
