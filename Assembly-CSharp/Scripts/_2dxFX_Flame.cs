/*
 * Drives a shader material on whichever SpriteRenderer or UI Image sits on the same GameObject,
 * with the SpriteRenderer checked first each time. OnEnable either builds a temporary material
 * from the shader name or points ForceMaterial at that shader, then loads a texture from Resources
 * and binds it. Update, which also runs in edit mode, swaps between ForceMaterial and a temporary
 * material as ForceMaterial is set or cleared, tracking which one is live in ShaderChange. While
 * ActiveChange is true, it writes _Alpha, _Speed and _Intensity into the material. OnDisable, and
 * OnDestroy outside play mode in the editor, put defaultMaterial back.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
[AddComponentMenu("2DxFX/Standard/Flame")]
public class _2dxFX_Flame : MonoBehaviour 
{
 

	[HideInInspector]
	public Material ForceMaterial;
	
	Material tempMaterial;
	Material defaultMaterial;
	
	[HideInInspector]
	public bool ActiveChange=true;
	
	/// <summary>
	/// Shader name passed to every Shader.Find that builds tempMaterial or re-shades ForceMaterial;
	/// defaultMaterial uses a different name.
	/// </summary>
	string shader=Module1.nq<string>(2704724412u);
	
	
	[HideInInspector,Range (0f, 1f)] 
    public float _Alpha = 1;

	[HideInInspector,Range (-2f, 2f)] 
    public float _Speed = 1;	

	[Range (0f, 2f),HideInInspector] 
    public float _Intensity = 1;
	
	[HideInInspector] 
    public Texture2D __MainTex2;
	
	/// <summary>
	/// 0 while a temporary material is in use and 1 once ForceMaterial has been applied; Update
	/// moves it between the two.
	/// </summary>
	[HideInInspector] 
    public int ShaderChange;
	
	/// <summary>
	/// Cached in Awake and fetched again in each callback whenever it is still null.
	/// </summary>
	UnityEngine.UI.Image CanvasImage;
	
	
	void Awake()
	{
	if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
	{
		CanvasImage=gameObject.GetComponent<UnityEngine.UI.Image>();
	}	
		
	}
	
	
	void Start()
	{
	__MainTex2 = Resources.Load(Module1.nq<string>(3804877967u)) as Texture2D;
	// Resetting to 0 lets the first Update apply ForceMaterial if one is already assigned.
	ShaderChange=0;
	
	if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
	{
	   this.GetComponent<Renderer>().sharedMaterial.SetTexture(Module1.no<string>(4144710073u), __MainTex2);
	}
	else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
	{
		CanvasImage.material.SetTexture(Module1.ns<string>(2809708929u), __MainTex2);
	}
	}
	
	
	public void CallUpdate()
	{
		Update();
	}
	
	
	void Update () 
	{
		if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
		{
			if(CanvasImage==null)
			{
				CanvasImage=gameObject.GetComponent<UnityEngine.UI.Image>();
			}
		}
		
		// ForceMaterial was just assigned: the temporary material is destroyed and replaced, and
		// ActiveChange is set to false, which stops the float writes below from touching the
		// forced asset.
		if(ShaderChange==0 && ForceMaterial!=null)
		{
			ShaderChange=1;
			if(tempMaterial!=null)
			{
				DestroyImmediate(tempMaterial);
			}
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
				this.GetComponent<Renderer>().sharedMaterial=ForceMaterial;
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
				CanvasImage.material=ForceMaterial;
			}
			ForceMaterial.hideFlags=HideFlags.None;
			ForceMaterial.shader=Shader.Find(shader);
			ActiveChange=false;
		}
		
		// ForceMaterial was cleared after being applied, so a fresh temporary material takes its
		// place. ActiveChange is not set back to true here, so the float writes stay off until
		// OnEnable runs again.
		if(ForceMaterial==null && ShaderChange==1)
		{
			if(tempMaterial!=null)
			{
				DestroyImmediate(tempMaterial);
			}
			tempMaterial=new Material(Shader.Find(shader));
			tempMaterial.hideFlags=HideFlags.None;
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
				this.GetComponent<Renderer>().sharedMaterial=tempMaterial;
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
				CanvasImage.material=tempMaterial;
			}
			ShaderChange=0;
		}
		
		if(ActiveChange)
		{
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
			// The Sprite and Image branches write the same three values, but each key comes from
			// its own Module1 call.
			this.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.no<string>(3905983551u), _Alpha);
			this.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.np<string>(4165388824u), _Speed);
			this.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.nq<string>(821284034u), _Intensity);
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
			CanvasImage.material.SetFloat(Module1.no<string>(3905983551u), _Alpha);
			CanvasImage.material.SetFloat(Module1.nr<string>(1828017462u), _Intensity);
			CanvasImage.material.SetFloat(Module1.nq<string>(885819992u), _Speed);
			}
		}
	}
	
	void OnDestroy()
	{
		if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
		{
			if(CanvasImage==null)
			{
				CanvasImage=gameObject.GetComponent<UnityEngine.UI.Image>();
			}
		}
		
		// Runs only in edit mode; in play mode tempMaterial is not destroyed here.
		if((Application.isPlaying==false) && (Application.isEditor==true))
		{
			if(tempMaterial!=null)
			{
				DestroyImmediate(tempMaterial);
			}
			
			// activeSelf is true when only the component is going away, not the whole object, so
			// only then is the material restored.
			if(gameObject.activeSelf && defaultMaterial!=null)
			{
				if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
				{
				this.GetComponent<Renderer>().sharedMaterial=defaultMaterial;
				this.GetComponent<Renderer>().sharedMaterial.hideFlags=HideFlags.None;
				}
				else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
				{
				CanvasImage.material=defaultMaterial;
				CanvasImage.material.hideFlags=HideFlags.None;
				}
			}
		}
	}
	
	void OnDisable()
	{
		if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
		{
			if(CanvasImage==null)
			{
				CanvasImage=gameObject.GetComponent<UnityEngine.UI.Image>();
			}
		}
		
		// Same restore as OnDestroy, but it applies in play mode as well.
		if(gameObject.activeSelf && defaultMaterial!=null)
		{
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
			this.GetComponent<Renderer>().sharedMaterial=defaultMaterial;
			this.GetComponent<Renderer>().sharedMaterial.hideFlags=HideFlags.None;
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
			CanvasImage.material=defaultMaterial;
			CanvasImage.material.hideFlags=HideFlags.None;
			}
		}
	}
	
	void OnEnable()
	{
		if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
		{
			if(CanvasImage==null)
			{
				CanvasImage=gameObject.GetComponent<UnityEngine.UI.Image>();
			}
		}
		
		if(defaultMaterial==null)
		{
			// Created only once and reused on later enables as the material that OnDisable and
			// OnDestroy restore.
			defaultMaterial=new Material(Shader.Find(Module1.no<string>(1303037011u)));
		}
		
		if(ForceMaterial==null)
		{
			ActiveChange=true;
			// Each enable without ForceMaterial builds a new temporary material. The previous one
			// is dropped without being destroyed here.
			tempMaterial=new Material(Shader.Find(shader));
			tempMaterial.hideFlags=HideFlags.None;
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
			this.GetComponent<Renderer>().sharedMaterial=tempMaterial;
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
			CanvasImage.material=tempMaterial;
			}
			__MainTex2 = Resources.Load(Module1.no<string>(1241962472u)) as Texture2D;
		}
		else
		{
			ForceMaterial.shader=Shader.Find(shader);
			ForceMaterial.hideFlags=HideFlags.None;
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
			this.GetComponent<Renderer>().sharedMaterial=ForceMaterial;
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
			CanvasImage.material=ForceMaterial;
			}
			__MainTex2 = Resources.Load(Module1.ns<string>(224460742u)) as Texture2D;
		}
		
		// If Resources.Load found no texture, the binding is skipped and the material keeps its
		// current texture.
		if(__MainTex2)
		{
			// Repeat wrap makes the texture tile when its UVs run past 0 to 1.
			__MainTex2.wrapMode=TextureWrapMode.Repeat;
			if(gameObject.GetComponent<UnityEngine.SpriteRenderer>()!=null)
			{
			   this.GetComponent<Renderer>().sharedMaterial.SetTexture(Module1.np<string>(2477468872u), __MainTex2);
			}
			else if(gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
			{
			CanvasImage.material.SetTexture(Module1.nq<string>(4171587592u), __MainTex2);
			}
		}
	}

}
