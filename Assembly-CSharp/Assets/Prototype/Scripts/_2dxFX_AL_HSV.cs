/*
 * Puts an HSV-adjusting shader material on the object's SpriteRenderer or UI Image and copies the
 * inspector values into it each update, in edit mode as well as play mode. OnEnable builds a
 * fallback default material and installs either ForceMaterial, re-pointed at the HSV shader, or a
 * freshly made temporary material. Update watches ShaderChange to switch between the two when
 * ForceMaterial is assigned or cleared, then writes alpha, hue, saturation and brightness.
 * OnDisable, and OnDestroy outside play mode, put the default material back. In every branch a
 * SpriteRenderer is checked before an Image, so a sprite wins when both exist.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
[AddComponentMenu("2DxFX/Advanced Lightning/HSV")]
[ExecuteInEditMode]
public class _2dxFX_AL_HSV : MonoBehaviour
{

	[HideInInspector]
	public Material ForceMaterial;

	[HideInInspector]
	public bool ReceivedShadow;
	[HideInInspector]
	public int BlendMode = 0;

	[HideInInspector]
	public int ShaderChange;
	/// <summary>
	/// Material created by this component from the HSV shader; it is destroyed before each
	/// replacement so that only one exists at a time.
	/// </summary>
	private Material tempMaterial;
	/// <summary>
	/// Created once in OnEnable and put back when the effect is turned off.
	/// </summary>
	private Material defaultMaterial;

	private Image CanvasImage;
	[HideInInspector]
	public bool ActiveChange = true;

	[HideInInspector]
	public bool AddShadow = true;

	/// <summary>
	/// Shader used for both the temporary material and ForceMaterial.
	/// </summary>
	string shader = "Hidden/2DxFX_AdvancedLightning_HSV";
		
	// HUE
	[Range(0f, 1f)] [HideInInspector]
	public float _Alpha = 1f;
	[Range(0f, 360f)] [HideInInspector]
	public float _HueShift = 180;
	[HideInInspector] [Range(-2f, 2f)]
	public float _Saturation = 1;
	[HideInInspector] [Range(-2f, 2f)]
	public float _ValueBrightness = 1;

	// Use this for initialization
	void Awake()
	{
		// Caches the Image so the UI branches can set its material without looking it up again.
		if (this.gameObject.GetComponent<Image>())
		{
			CanvasImage = this.gameObject.GetComponent<Image>();
		}
	}

	void Start()
	{
		ShaderChange = 0;
	}

	/// <summary>
	/// Lets other code force a refresh of the material and its parameters outside the normal frame
	/// loop.
	/// </summary>
	public void CallUpdate(){
		Update ();
	}

	void Update()
	{
		// Restores the Image cache if it is null; every lifecycle method repeats this before it
		// touches CanvasImage.
		if (this.gameObject.GetComponent<Image>())
		{
			if (CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<Image>();
			}
		}

		// ShaderChange 0 means the temporary material is in use; once ForceMaterial is assigned,
		// it is installed once and the state becomes 1.
		if ((ShaderChange == 0) && (ForceMaterial != null))
		{
			ShaderChange = 1;

			// Destroys the generated material before it is replaced, so it is not left behind.
			if (tempMaterial != null)
			{
				DestroyImmediate(tempMaterial);
			}

			if (this.gameObject.GetComponent<SpriteRenderer>())
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			}
			else if (this.gameObject.GetComponent<Image>())
			{
				CanvasImage.material = ForceMaterial;
			}

			ForceMaterial.hideFlags = HideFlags.None;
			// Whatever shader the ForceMaterial asset had is overwritten here with the HSV shader.
			ForceMaterial.shader = Shader.Find(shader);
		}

		// ForceMaterial was cleared after being used, so a new temporary material is made and the
		// state goes back to 0.
		if ((ForceMaterial == null) && (ShaderChange == 1))
		{
			if (tempMaterial != null)
			{
				DestroyImmediate(tempMaterial);
			}

			tempMaterial = new Material(Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;

			if (this.gameObject.GetComponent<SpriteRenderer>())
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			}
			else if (this.gameObject.GetComponent<Image>())
			{
				CanvasImage.material = tempMaterial;
			}

			ShaderChange = 0;
		}

		// ActiveChange gates all parameter writes; OnEnable sets it to true when no ForceMaterial
		// is given.
		if (ActiveChange == true)
		{
			if (this.gameObject.GetComponent<SpriteRenderer>())
			{
				// Values are written to sharedMaterial, so they change the material itself and
				// every renderer using it. Alpha is sent inverted: _Alpha 1 gives 0, and _Alpha
				// 0.25 gives 0.75.
				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_Alpha", 1 - _Alpha);

				// Receiving Shadow
				if ((_2DxFX.ActiveShadow == true) && (AddShadow == true))
				{
					this.gameObject.GetComponent<Renderer> ().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On; 

					// Receiving shadows moves the material to render queue 2450, ahead of the 3000
					// used in every other case, and switches _ZTest between 1 and 0.
					if (ReceivedShadow == true)
					{
						this.gameObject.GetComponent<Renderer> ().receiveShadows = true;
						this.gameObject.GetComponent<Renderer> ().sharedMaterial.renderQueue = 2450;
						this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_ZTest", 1);
					}
					else
					{
						this.gameObject.GetComponent<Renderer> ().receiveShadows = false;
						this.gameObject.GetComponent<Renderer> ().sharedMaterial.renderQueue = 3000;
						this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_ZTest", 0);
					}
				}
				else 
				{
					this.gameObject.GetComponent<Renderer> ().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off; 
					this.gameObject.GetComponent<Renderer> ().receiveShadows = false;
					this.gameObject.GetComponent<Renderer> ().sharedMaterial.renderQueue = 3000;
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_ZTest", 0);
				}

				// Shader Blend Mode
				if (BlendMode == 0)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 0);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 1);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 10);
				} 

				if (BlendMode == 1)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 0);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 1);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 1);
				} 

				if (BlendMode == 2)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 2);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 1);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 2);
				} 

				if (BlendMode == 3)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 4);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 1);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 1);
				} 

				if (BlendMode == 4)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 2);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 1);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 1);
				} 

				if (BlendMode == 5)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 4);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 10);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 10);
				} 

				if (BlendMode == 6)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 0);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 2);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 10);
				} 

				if (BlendMode == 7)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 0);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 4);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 1);
				}

				if (BlendMode == 8)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Cull", 2);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend1", 7);
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt("_Blend2", 2);
				}

				// _ValueBrightness is passed under the shader property name _ColorChange.
				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat ("_HueShift", _HueShift);
				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat("_Saturation", _Saturation);
				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat ("_ColorChange", _ValueBrightness);
			}
			else if (this.gameObject.GetComponent<Image>())
			{
				// The UI Image branch writes only the four colour parameters; shadow, cull and
				// blend settings apply only to sprites.
				CanvasImage.material.SetFloat("_Alpha", 1 - _Alpha);
				CanvasImage.material.SetFloat ("_HueShift", _HueShift);
				CanvasImage.material.SetFloat("_Saturation", _Saturation);
				CanvasImage.material.SetFloat ("_ColorChange", _ValueBrightness);
			}
		}
	}

	void OnDestroy()
	{
		if (this.gameObject.GetComponent<Image>())
		{
			if (CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<Image>();
			}
		}

		// Cleanup here runs only in the editor outside play mode; in play mode the materials are
		// left as they are.
		if ((Application.isPlaying == false) && (Application.isEditor == true))
		{
			if (tempMaterial != null)
			{
				DestroyImmediate(tempMaterial);
			}

			// Restores the default only if the GameObject itself is still active, which excludes
			// the case where it was deactivated rather than this component removed.
			if (this.gameObject.activeSelf && defaultMaterial != null)
			{
				if (this.gameObject.GetComponent<SpriteRenderer>())
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
					this.gameObject.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
				}
				else if (this.gameObject.GetComponent<Image>())
				{
					CanvasImage.material = defaultMaterial;
					CanvasImage.material.hideFlags = HideFlags.None;
				}
			}
		}
	}

	void OnDisable()
	{
		if (this.gameObject.GetComponent<Image>())
		{
			if (CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<Image>();
			}
		}

		// The activeSelf check makes the restore happen when only this component is disabled, not
		// when its GameObject is deactivated.
		if (this.gameObject.activeSelf && defaultMaterial != null)
		{
			if (this.gameObject.GetComponent<SpriteRenderer>())
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
				this.gameObject.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
			}
			else if (this.gameObject.GetComponent<Image>())
			{
				CanvasImage.material = defaultMaterial;
				CanvasImage.material.hideFlags = HideFlags.None;
			}
		}
	}

	void OnEnable()
	{
		if (this.gameObject.GetComponent<Image>())
		{
			if (CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<Image>();
			}
		}

		if (defaultMaterial == null)
		{
			// The fallback material is built from a different hidden shader than the effect
			// shader.
			defaultMaterial = new Material(Shader.Find("Hidden/2DxFX_AventurousAngle_Default"));
		}

		// With no ForceMaterial, a new temporary material is created on every enable and
		// ActiveChange is forced on so that Update fills in its parameters.
		if (ForceMaterial == null)
		{
			ActiveChange = true;
			tempMaterial = new Material(Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;

			if (this.gameObject.GetComponent<SpriteRenderer>())
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			}
			else if (this.gameObject.GetComponent<Image>())
			{
				CanvasImage.material = tempMaterial;
			}
		}
		else
		{
			// The supplied material keeps its other settings but has its shader replaced before it
			// is installed.
			ForceMaterial.shader = Shader.Find(shader);
			ForceMaterial.hideFlags = HideFlags.None;

			if (this.gameObject.GetComponent<SpriteRenderer>())
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			}
			else if (this.gameObject.GetComponent<Image>())
			{
				CanvasImage.material = ForceMaterial;
			}
		}
	}

}
