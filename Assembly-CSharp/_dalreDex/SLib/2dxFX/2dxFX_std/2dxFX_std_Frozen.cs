/*
 * Puts a frost shader material on this object's SpriteRenderer or, if there is none, its UI Image,
 * and copies the inspector values into it. OnEnable either builds a private material from the
 * shader or adopts ForceMaterial, and loads the frost texture into it. Update swaps between those
 * two materials when ForceMaterial is set or cleared, using ShaderChange to remember which one is
 * active, then pushes _Alpha and _Value1 to _Value4 while ActiveChange is true. OnDisable, and
 * OnDestroy in the editor outside play mode, put back a material built from the UI/Default shader.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("2DxFX/Standard/Frozen"),ExecuteInEditMode,System.Serializable]
public class _2dxFX_Frozen : MonoBehaviour
{
	//Name of shader.
	string shader="2DxFX/Standard/Frozen";

	/// <summary>
	/// When false, Update still swaps materials but stops copying the property values; OnEnable
	/// sets it back to true whenever there is no ForceMaterial.
	/// </summary>
	[HideInInspector]
	public bool ActiveChange=true;
	
	//Force Material. You can replace the other shader instead.
	[HideInInspector]
	public Material ForceMaterial;
	//--Properties--
	[HideInInspector]
	[Range(0,1)]public float _Alpha=1;
	//Frost amont
	[HideInInspector]
	[Range(0.0f,1f)]public float _Value1=0.5f; 
	//Frost contrast
	[Range(0.0f,1f)][HideInInspector]
	public float _Value2=1.0f;
	//Noise Amount.
	[HideInInspector]
	[Range(0.0f,1f)]public float _Value3=1f;

	//Frost Moving.
	[HideInInspector]
	public float _Value4=0;

	//Second texture.
	[HideInInspector]
	public Texture2D __MainTex2;

	//X Auto Scrolling.
	[HideInInspector]
	public bool _AutoScrollX=false;
	//Speed
	[Range(0,10)][HideInInspector]
	public float _AutoScrollSpeedX=0;
	//Y Auto Scrolling
	[HideInInspector]
	public bool _AutoScrollY=false;
	//Speed
	[Range(0,10)][HideInInspector]
	public float _AutoScrollSpeedY=0;
	[HideInInspector]
	private float _AutoScrollCountX;
	[HideInInspector]
	private float _AutoScrollCountY;
	//-------------
	Material tempMaterial;
	/// <summary>
	/// Built once in the first OnEnable and kept across enable cycles; it is the material restored
	/// on disable and on editor-time destroy.
	/// </summary>
	Material defaultMaterial;
	/// <summary>
	/// 0 means the material built here is in use, or none has been applied yet; 1 means
	/// ForceMaterial was applied. Update compares this flag with ForceMaterial to detect a change
	/// in either direction.
	/// </summary>
	[HideInInspector]
	public int ShaderChange;
	UnityEngine.UI.Image CanvasImage;

	void Awake(){
		if(GetComponent<Image>()!=null){
			CanvasImage=GetComponent<Image>();
		}
	}
	// Use this for initialization
	void Start () {
		__MainTex2=Resources.Load("Textures/Frozen") as Texture2D;
		ShaderChange=0;

		if(GetComponent<SpriteRenderer>()!=null){
			// Writing to sharedMaterial changes every renderer that shares this material, not just
			// this one.
			GetComponent<Renderer>().sharedMaterial.SetTexture("_MainTex2",__MainTex2);
		}else{
			//If canvas image.
			if(GetComponent<Image>()!=null){
				CanvasImage.material.SetTexture("_MainTex2",__MainTex2);
			}
		}
	}
	
	/// <summary>
	/// Runs the same swap and property push as the per-frame Update, on demand.
	/// </summary>
	public void CallUpdate(){
		Update();
	}
	
	void Update () {
		//If canvas image.
		if(GetComponent<Image>()!=null){
			if(CanvasImage == null){
				CanvasImage=GetComponent<Image>();
			}
		}

		// Example: ForceMaterial is assigned while the flag is 0, so the private material is
		// destroyed and ForceMaterial goes on. The flag becomes 1, so this block runs only once
		// per assignment.
		if(ShaderChange==0 && ForceMaterial!=null){
			ShaderChange=1;
			if(tempMaterial!=null){
				DestroyImmediate(tempMaterial);
			}
			if(GetComponent<SpriteRenderer>()!=null){
				GetComponent<Renderer>().sharedMaterial=ForceMaterial;
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material=ForceMaterial;
				}
			}
			ForceMaterial.hideFlags = HideFlags.None;
			// Whatever shader ForceMaterial had is replaced with the frost shader.
			ForceMaterial.shader = Shader.Find(shader);
		}

		// ForceMaterial was cleared after being applied, so a fresh private material is built and
		// the flag returns to 0.
		if(ForceMaterial==null && ShaderChange==1){
			if(tempMaterial!=null){
				DestroyImmediate(tempMaterial);
			}
			
			//Create a Material dynamically using a shader
			tempMaterial = new Material (Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;
			if(GetComponent<SpriteRenderer>()!=null){
				GetComponent<Renderer>().sharedMaterial=tempMaterial;
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material=tempMaterial;
				}
			}
			ShaderChange=0;
		}

		if(ActiveChange){
			if(GetComponent<SpriteRenderer>()!=null){
				// The shader gets the inverse of the inspector value: 1 sends 0, and 0.25 sends
				// 0.75.
				GetComponent<Renderer>().sharedMaterial.SetFloat("_Alpha",1f-_Alpha);
				GetComponent<Renderer>().sharedMaterial.SetFloat("_Value1", _Value1);
				GetComponent<Renderer>().sharedMaterial.SetFloat("_Value2", _Value2);
				GetComponent<Renderer>().sharedMaterial.SetFloat("_Value3", _Value3);
				GetComponent<Renderer>().sharedMaterial.SetFloat("_Value4", _Value4);
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material.SetFloat("_Alpha",1f-_Alpha);
					CanvasImage.material.SetFloat("_Value1",_Value1);
					CanvasImage.material.SetFloat("_Value2",_Value2);
					CanvasImage.material.SetFloat("_Value3",_Value3);
					CanvasImage.material.SetFloat("_Value4",_Value4);
				}
			}
		}
	}
	
	void OnDestroy() {
		if(GetComponent<Image>()!=null){
			if(CanvasImage== null){
				CanvasImage=GetComponent<Image>();
			}
		}
		// The private material is destroyed and the default restored only in the editor outside
		// play mode.
		if (Application.isPlaying == false && Application.isEditor == true) {
			if(tempMaterial!=null){
				DestroyImmediate(tempMaterial);
			}
			// Restoring happens only while the GameObject itself is still active.
			if(gameObject.activeSelf && defaultMaterial!=null){
				if(GetComponent<SpriteRenderer>()!=null){
					GetComponent<Renderer>().sharedMaterial=defaultMaterial;
					GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
				}else{
					if(GetComponent<Image>()!=null){
						CanvasImage.material=defaultMaterial;
						CanvasImage.material.hideFlags=HideFlags.None;
					}
				}
			}
		}
	}
	void OnDisable() {
		if(GetComponent<Image>()!=null){
			if(CanvasImage== null){
				CanvasImage=GetComponent<Image>();
			}
		}
		// Puts the default material back without destroying the private one. OnEnable builds a new
		// private material on the next enable.
		if(gameObject.activeSelf && defaultMaterial!=null){
			if(GetComponent<SpriteRenderer>()!=null){
				GetComponent<Renderer>().sharedMaterial=defaultMaterial;
				GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material=defaultMaterial;
					CanvasImage.material.hideFlags=HideFlags.None;
				}
			}
		}
	}
	void OnEnable() {
		if(GetComponent<Image>()!=null){
			if(CanvasImage== null){
				CanvasImage=GetComponent<Image>();
			}
		}
		if(defaultMaterial==null){
			defaultMaterial=new Material(Shader.Find("UI/Default"));
		}

		// Without a ForceMaterial, each enable builds a new private material from the shader.
		if(ForceMaterial==null){
			ActiveChange=true;
			//Create a Material dynamically using a shader
			tempMaterial = new Material (Shader.Find(shader));
			tempMaterial.hideFlags = HideFlags.None;
			if(GetComponent<SpriteRenderer>()!=null){
				GetComponent<Renderer>().sharedMaterial=tempMaterial;
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material=tempMaterial;
				}
			}
			__MainTex2=Resources.Load("Textures/Frozen") as Texture2D;
		}else{
			ForceMaterial.shader = Shader.Find(shader);
			ForceMaterial.hideFlags = HideFlags.None;
			if(GetComponent<SpriteRenderer>()!=null){
				GetComponent<Renderer>().sharedMaterial=ForceMaterial;
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material=ForceMaterial;
				}
			}
			__MainTex2=Resources.Load("Textures/Frozen") as Texture2D;
		}

		// Unity's object-to-bool test is false if the load returned nothing. Repeat wrap makes
		// texture coordinates outside 0..1 tile instead of clamping.
		if(__MainTex2){
			__MainTex2.wrapMode = TextureWrapMode.Repeat; 
			if(GetComponent<SpriteRenderer>()!=null){
				GetComponent<Renderer>().sharedMaterial.SetTexture("_MainTex2",__MainTex2);
			}else{
				if(GetComponent<Image>()!=null){
					CanvasImage.material.SetTexture("_MainTex2",__MainTex2);
				}
			}
		}
	}
}
