/*
 * Drives a jelly-style shader on this GameObject's SpriteRenderer or, failing that, its UI Image.
 * OnEnable installs either a freshly built material using the shader path or ForceMaterial with
 * its shader swapped to that path. Each Update then pushes _Alpha, Heat, Inside and Speed into the
 * active material while ActiveChange is set. ShaderChange records whether ForceMaterial is in use,
 * so assigning or clearing it switches materials once rather than every frame. Disabling, and
 * destroying in the editor outside play mode, can put back a material using the "UI/Default"
 * shader.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[System.Serializable]
[AddComponentMenu ("2DxFX/Standard/Jelly")]
public class _2dxFX_Jelly : MonoBehaviour {

	/// <summary>
	/// Path passed to Shader.Find whenever a material is created or ForceMaterial is retargeted.
	/// </summary>
	private string shader = "2DxFX/Standard/Jelly";

	[Range(0, 1)]
	[HideInInspector]
	public float _Alpha = 1;

	[Range(0, 4)]
	[HideInInspector]
	public float Heat = 1;

	[HideInInspector]
	[Range(1, 2)]
	public float Inside = 1.1f;

	[HideInInspector]
	[Range(0, 4)]
	public float Speed = 1;

	[HideInInspector]
	public bool ActiveChange =true;
	[HideInInspector]
	public Material ForceMaterial;
	/// <summary>
	/// 0 while the built-in temporary material is in use, 1 once ForceMaterial has been applied;
	/// Update flips it on each switch.
	/// </summary>
	[HideInInspector]
	public int ShaderChange;
	private Material tempMaterial;
	/// <summary>
	/// Built once in OnEnable and reassigned when the effect is turned off, so the renderer is not
	/// left showing the effect shader.
	/// </summary>
	private Material defaultMaterial;
	private Image CanvasImage;

	void Awake ()
	{
		if(GetComponent<UnityEngine.UI.Image>() != null)
		CanvasImage = GetComponent<UnityEngine.UI.Image>();
	}

	void Start () {
		ShaderChange = 0;
	}

	public void CallUpdate () {
		Update ();
	}

	void Update () {
		if (GetComponent<UnityEngine.UI.Image>() != null) {
			if (CanvasImage == null) {
				CanvasImage = GetComponent<UnityEngine.UI.Image>();
			}
		}

		// Runs once after ForceMaterial is assigned: the temporary material is destroyed and
		// ForceMaterial takes its place.
		if ((ShaderChange == 0) && (ForceMaterial != null)) {
			ShaderChange = 1;
			if (tempMaterial != null) {
				DestroyImmediate (tempMaterial);
			}
			if (GetComponent<SpriteRenderer>() != null) {
				base.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			} else if (GetComponent<UnityEngine.UI.Image>() != null) {
				CanvasImage.material = ForceMaterial;
			}
			ForceMaterial.hideFlags = HideFlags.None;
			ForceMaterial.shader = Shader.Find (shader);
		}

		// Runs once after ForceMaterial is cleared: a new temporary material is built and
		// ShaderChange returns to 0 so this branch does not repeat.
		if ((ForceMaterial == null) && (ShaderChange == 1)) {
			if (tempMaterial != null) {
				DestroyImmediate (tempMaterial);
			}
			tempMaterial = new Material (Shader.Find (shader));
			tempMaterial.hideFlags = HideFlags.None;
			if (GetComponent<SpriteRenderer>() != null) {
				base.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			} else if (GetComponent<UnityEngine.UI.Image>() != null) {
				CanvasImage.material = tempMaterial;
			}
			ShaderChange = 0;
		}

		if (ActiveChange == true) {
			if (GetComponent<SpriteRenderer>() != null) {
				// _Amount is the inverse of _Alpha, so _Alpha 1 sends 0 and _Alpha 0.25 sends
				// 0.75. These writes go to sharedMaterial, so when ForceMaterial is in use every
				// object sharing it sees them.
				base.GetComponent<Renderer>().sharedMaterial.SetFloat ("_Amount", 1 - _Alpha);
				base.GetComponent<Renderer>().sharedMaterial.SetFloat ("_Heat", Heat);
				
				base.GetComponent<Renderer>().sharedMaterial.SetFloat ("_Inside", Inside);
				base.GetComponent<Renderer>().sharedMaterial.SetFloat ("_Speed", Speed);
			} else if (GetComponent<UnityEngine.UI.Image>() != null) {
				CanvasImage.material.SetFloat ("_Amount", 1 - _Alpha);
				CanvasImage.material.SetFloat ("_Heat", Heat);	
				CanvasImage.material.SetFloat ("_Inside", Inside);
				CanvasImage.material.SetFloat ("_Speed", Speed);	
			}
		}
	}

	void OnDestroy () {
		if (GetComponent<UnityEngine.UI.Image>() != null) {
			if (CanvasImage == null) {
				CanvasImage = GetComponent<UnityEngine.UI.Image>();
			}
		}

		// The temporary material is destroyed and the default restored only in the editor outside
		// play mode.
		if ((Application.isPlaying == false) && (Application.isEditor == true)) {
			if ((tempMaterial != null)) {
				DestroyImmediate (tempMaterial);
			}
			if (gameObject.activeSelf && defaultMaterial != null) {
				if (GetComponent<SpriteRenderer>() != null) {
					base.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
					base.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
				} else if (GetComponent<UnityEngine.UI.Image>() != null) {
					CanvasImage.material = defaultMaterial;
					CanvasImage.material.hideFlags = HideFlags.None;
				}
			}
		}
	}

	void OnEnable () {	

		if (GetComponent<UnityEngine.UI.Image>() != null) {
			if (CanvasImage == null) {
				CanvasImage = GetComponent<UnityEngine.UI.Image>();
			}
		}

		if (defaultMaterial == null) {
			defaultMaterial = new Material (Shader.Find ("UI/Default"));
		}

		// With no ForceMaterial, ActiveChange is forced on and a private material is created;
		// otherwise ForceMaterial's own shader is replaced, which changes that material for every
		// user.
		if ((ForceMaterial == null)) {
			ActiveChange = true;
			tempMaterial = new Material (Shader.Find (shader));
			tempMaterial.hideFlags = HideFlags.None;
			if (GetComponent<SpriteRenderer>() != null) {
				base.GetComponent<Renderer>().sharedMaterial = tempMaterial;
			} else if (GetComponent<UnityEngine.UI.Image>() != null) {
				CanvasImage.material = tempMaterial;
			}
		} else {
			ForceMaterial.shader = Shader.Find (shader);
			ForceMaterial.hideFlags = HideFlags.None;
			if (GetComponent<SpriteRenderer>() != null) {
				base.GetComponent<Renderer>().sharedMaterial = ForceMaterial;
			} else if (GetComponent<UnityEngine.UI.Image>() != null) {
				CanvasImage.material = ForceMaterial;
			}
		}
	}

	void OnDisable () {

		if (GetComponent<UnityEngine.UI.Image>() != null) {
			if (CanvasImage == null) {
				CanvasImage = GetComponent<UnityEngine.UI.Image>();
			}
		}

		// activeSelf is false when the whole GameObject is being deactivated, so the default is
		// restored only when this component alone is disabled.
		if (gameObject.activeSelf && defaultMaterial != null) {
			if (GetComponent<SpriteRenderer>() != null) {
				base.GetComponent<Renderer>().sharedMaterial = defaultMaterial;
				base.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
			} else if (GetComponent<UnityEngine.UI.Image>() != null) {
				CanvasImage.material = defaultMaterial;
				CanvasImage.material.hideFlags = HideFlags.None;
			}
		}
	}
}
