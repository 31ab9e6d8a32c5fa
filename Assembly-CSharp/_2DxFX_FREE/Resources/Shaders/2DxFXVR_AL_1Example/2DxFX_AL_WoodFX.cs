/*
 * Swaps a sprite's or UI Image's material for one using the "2DxFX/Advanced Lightning/Wood"
 * shader, then pushes the effect's settings into that material on every Update. OnEnable either
 * builds a temporary material or adopts ForceMaterial. Update uses the ShaderChange flag to switch
 * between the two and, while ActiveChange is set, writes alpha, wood, shadow and blend values.
 * OnDisable and OnDestroy put back a material built from "UI/Default". SpriteRenderer is checked
 * before Image everywhere, so the renderer path wins when both exist.
 */
using UnityEngine;

using UnityEngine.UI;

[ExecuteInEditMode]
[AddComponentMenu("2DxFX/Advanced Lightning/WoodFX")]
[System.Serializable]
public class _2dxFX_AL_WoodFX : MonoBehaviour {
	/// <summary>
	/// When false, Update writes no material properties; OnEnable sets it back to true whenever no
	/// ForceMaterial is set.
	/// </summary>
	[HideInInspector]public bool ActiveChange = true;
	
	/// <summary>
	/// Sent inverted as "_AlphaVertex" = 1 - _Alpha, so the default 1 writes 0 and 0.25 writes
	/// 0.75.
	/// </summary>
	[Range(0,1)][HideInInspector]public float _Alpha = 1;

	/// <summary>
	/// IntoWood is written to the shader's "_Deep" property and Deep to "_Rotate".
	/// </summary>
	[Range(0,1)][HideInInspector]public float IntoWood = 1f;
	[Range(0,1)][HideInInspector]public float Deep = 1f;

	/// <summary>
	/// Both shadow flags apply only on the SpriteRenderer path and only while _2DxFX.ActiveShadow
	/// is true.
	/// </summary>
	[HideInInspector]public bool AddShadow = true;
	[HideInInspector]public bool ReceivedShadow = false;

	/// <summary>
	/// When set, this material gets the wood shader and is assigned directly as the shared
	/// material, so no temporary material is built.
	/// </summary>
	[HideInInspector]  public Material ForceMaterial;
	
	/// <summary>
	/// Values 0 to 8 pick a preset _BlendOp/_SrcFactor/_DstFactor triple on the SpriteRenderer
	/// path; any other value leaves the previous triple in the material.
	/// </summary>
	[HideInInspector]  public int BlendMode;



	private string shader =  "2DxFX/Advanced Lightning/Wood";
	/// <summary>
	/// 1 means ForceMaterial is applied and 0 means the temporary material is in use; Update flips
	/// it when ForceMaterial is assigned or cleared.
	/// </summary>
	[HideInInspector]		public int  ShaderChange ;
	/// <summary>
	/// Owned by this component and destroyed before each replacement and in OnDestroy.
	/// </summary>
	private Material tempMaterial;
	/// <summary>
	/// Built once from "UI/Default" and put back when the effect is disabled or destroyed.
	/// </summary>
	private Material defaultMaterial;

	private Image CanvasImage;



	// Use this for initialization
	void Awake()
	{
		if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		{
			CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>() ;
		}
	}

	void Start () 
    {

 			// OnEnable runs before Start, so this reset makes a ForceMaterial that is already set
 			// pass through the apply branch of the first Update.
 			ShaderChange = 0 ;

	}
	
	
	/// <summary>
	/// Lets other code apply changed settings at once instead of waiting for the next frame.
	/// </summary>
	public void CallUpdate()
	{
		
		Update();
	}

	void Update ()
	{
	
		// Fetches the Image again in case it was added after Awake.
		if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
		{
			if(CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>() ;
			}
		}


		if((ShaderChange == 0) && (ForceMaterial != null))
		{
			ShaderChange = 1;

			// Drops the temporary material from OnEnable once the forced material takes over.
			if(tempMaterial != null)
			{
				DestroyImmediate(tempMaterial);
			}

			if(this.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			}
			else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{
				CanvasImage.material = ForceMaterial;
			}

			ForceMaterial.hideFlags = HideFlags.None;
			ForceMaterial.shader =  Shader.Find(shader);
		}


		// ForceMaterial was cleared after being applied, so a fresh temporary material replaces
		// it.
		if((ForceMaterial == null) && (ShaderChange == 1))
		{
			if(tempMaterial != null)
			{
				DestroyImmediate(tempMaterial);
			}

			tempMaterial =  new Material(Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;

			if(this.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			}
			else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{
				CanvasImage.material = tempMaterial;
			}

			ShaderChange = 0;
		}


		if(ActiveChange)
		{
			if(this.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				// Because sharedMaterial is edited directly, with ForceMaterial every object using
				// that material sees these values.
				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat ("_AlphaVertex", 1f- _Alpha );

				if(_2DxFX.ActiveShadow)
				{
					if(AddShadow)
					{
						this.gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;

						// When shadows are received the material uses render queue 2450 with
						// ZWrite 1. In every other case it uses 3000 with ZWrite 0.
						if(ReceivedShadow)
						{
							this.gameObject.GetComponent<Renderer>().receiveShadows = true;
							this.gameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = 2450;
							this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_ZWrite", 1 );
						}
						else
						{
							this.gameObject.GetComponent<Renderer>().receiveShadows = false;
							this.gameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
							this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_ZWrite", 0 );
						}
					}
					else
					{
						this.gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
						this.gameObject.GetComponent<Renderer>().receiveShadows = false;
						this.gameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
						this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_ZWrite", 0 );
					}
				}


				// Each preset writes raw integers into the shader; for example BlendMode 1 writes
				// op 0, source 1, destination 1.
				if(BlendMode == 0)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 0 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 1 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 10 );
				}

				if(BlendMode == 1)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 0 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 1 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 1 );
				}

				if(BlendMode == 2)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 2 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 1 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 2 );
				}

				if(BlendMode == 3)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 4 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 1 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 1 );
				}

				if(BlendMode == 4)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 2 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 1 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 1 );
				}

				if(BlendMode == 5)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 4 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 10 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 10 );
				}

				if(BlendMode == 6)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 0 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 2 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 10 );
				}

				if(BlendMode == 7)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 0 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 4 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 1 );
				}

				if(BlendMode == 8)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_BlendOp", 2 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_SrcFactor", 7 );
					this.gameObject.GetComponent<Renderer>().sharedMaterial.SetInt ("_DstFactor", 2 );
				}


				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat ("_Deep", IntoWood );
				this.gameObject.GetComponent<Renderer>().sharedMaterial.SetFloat ("_Rotate", Deep );
			}
			else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
			{
				// The Image path sets only alpha and the two wood values, with no shadow or blend
				// settings.
				CanvasImage.material.SetFloat ("_AlphaVertex",1f- _Alpha );
				CanvasImage.material.SetFloat ("_Deep", IntoWood );
				CanvasImage.material.SetFloat ("_Rotate", Deep );
			}
		}
	
	}
	
	
	
	
	
	
	void OnDestroy()
	{
		if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
		{
			if(CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>() ;
			}
		}


		// Out of play mode in the editor, removing the component restores the default material so
		// the object keeps a visible material.
		if((Application.isPlaying == false) && (Application.isEditor == true))
		{
			// defaultMaterial stays null if OnEnable never ran, and then nothing is restored.
			if(this.gameObject.activeSelf && defaultMaterial != null)
			{
				if(this.gameObject.GetComponent<SpriteRenderer>() != null)
				{
					this.gameObject.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
					
					this.gameObject.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
				}
				else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
				{
					CanvasImage.material = defaultMaterial;
					
					CanvasImage.material.hideFlags = HideFlags.None;
				}
			}
		}
		
		
		
		// Unity's bool conversion is false for a destroyed or missing material, so this skips both
		// cases.
		if(tempMaterial )
		{
			DestroyImmediate(tempMaterial);
		}
		
	
	}
	
	
	
	
	
	
	void OnDisable()
	{
		if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
		{
			if(CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>() ;
			}
		}


		// Restores the default material but keeps tempMaterial; only Update replacing it or
		// OnDestroy destroys it.
		if(this.gameObject.activeSelf && defaultMaterial != null)
		{
			if(this.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
				
				this.gameObject.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
			}
			else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
			{
				CanvasImage.material = defaultMaterial;
				
				CanvasImage.material.hideFlags = HideFlags.None;
			}
		}
		
	
	}
	
	
	
	
	void OnEnable()
	{
		
		if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
		{
			if(CanvasImage == null)
			{
				CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>() ;
			}
		}


		// Built once and reused across later enable cycles.
		if(defaultMaterial == null)
		{
			defaultMaterial = new Material(Shader.Find("UI/Default"));
		}


		if(ForceMaterial == null)
		{
			// Forced on so the new temporary material receives the settings on the next Update.
			ActiveChange = true ;

			tempMaterial =  new Material(Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;

			if(this.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial =  tempMaterial;
			}
			else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
			{
				CanvasImage.material =  tempMaterial;
			}
		}
		else
		{
			// The forced material's own shader is overwritten, which changes that material asset
			// wherever it is used.
			ForceMaterial.shader =  Shader.Find(shader);
			ForceMaterial.hideFlags = HideFlags.None;

			if(this.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				this.gameObject.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			}
			else if(this.gameObject.GetComponent<UnityEngine.UI.Image>() != null )
			{
				CanvasImage.material = ForceMaterial;
			}
		}
		
	}

}
