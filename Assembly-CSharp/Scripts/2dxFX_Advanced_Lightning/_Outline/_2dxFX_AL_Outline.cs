/*
 * Puts an outline-shader material on this GameObject's SpriteRenderer or UI Image and pushes the
 * inspector values into it, in edit mode as well as play mode. OnEnable builds a private material
 * from the shader name, or takes ForceMaterial and replaces its shader. Update switches between
 * those two materials when ForceMaterial is set or cleared, tracked by ShaderChange. While
 * ActiveChange is true, Update also writes alpha, color and outline spread, plus shadow and blend
 * settings for sprites. OnDisable, and OnDestroy in the editor, put a material built on the
 * default shader back.
 */
using UnityEngine;

using UnityEngine.UI;



using UnityEngine.Rendering;



[ExecuteInEditMode]

[AddComponentMenu ("2DxFX/Advanced Lightning/Outline")]

[System.Serializable]

public class _2dxFX_AL_Outline : MonoBehaviour 

{

	/// <summary>
	/// When set, this material is used instead of a private one, and its shader is overwritten with
	/// the outline shader.
	/// </summary>
	[HideInInspector]public Material ForceMaterial;

	/// <summary>
	/// Gates the per-frame property writes in Update. Adopting ForceMaterial there clears it, so a
	/// forced material keeps its own values.
	/// </summary>
	[HideInInspector]public bool ActiveChange = true;

	[HideInInspector]public bool ReceivedShadow;

	[HideInInspector]public bool AddShadow = true;

	string shader = "2DxFX/Standard/Advanced_Lightning_Outline";

	[Range(0.0f, 1f)]

	[HideInInspector]public float _Alpha = 1f;

	[HideInInspector]public Color _ColorX = new Color(1f, 1f, 1f, 1f);

	[Range(0f, 0.02f)]

	[HideInInspector]public float _OutLineSpread = 0.007f;

	[HideInInspector]public int BlendMode;

	/// <summary>
	/// 0 means the private material is in use or ForceMaterial has not been adopted yet; 1 means
	/// ForceMaterial is on the renderer.
	/// </summary>
	[HideInInspector]public int ShaderChange;

	/// <summary>
	/// Private material owned by this component; it is destroyed before being replaced so the old
	/// one is not leaked.
	/// </summary>
	Material tempMaterial;

	/// <summary>
	/// Built once in OnEnable and put back on the renderer when the effect is disabled.
	/// </summary>
	Material defaultMaterial;

	UnityEngine.UI.Image CanvasImage;



	void Awake()

	{
		// Update, OnEnable and other callbacks repeat this lookup, so an Image added after Awake
		// is still picked up.
		if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		{
		
			CanvasImage = gameObject.GetComponent<UnityEngine.UI.Image>();
	
		}
	
	}



	void Start()

	{

		// With ShaderChange at 0, the first Update that sees ForceMaterial runs the adoption
		// branch, which also turns ActiveChange off.
		ShaderChange = 0;

		

	}



	/// <summary>
	/// Lets other code apply changed values at once instead of waiting for the next frame.
	/// </summary>
	public void CallUpdate()

	{

		

		Update();

			

	}



	void Update()

	{



		if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		
		{

			if (CanvasImage == null)
			{

				CanvasImage = gameObject.GetComponent<UnityEngine.UI.Image>();

			}

		}



		// Adopts ForceMaterial. The private material is destroyed first, because nothing else
		// references it after this swap.
		if ((ShaderChange == 0) && (ForceMaterial != null))
		{

			ShaderChange = 1;


			if (tempMaterial != null)
			{

				DestroyImmediate(tempMaterial);

			}


			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{

				GetComponent<Renderer>().sharedMaterial = ForceMaterial;

			}
			else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{

				CanvasImage.material = ForceMaterial;

			}


			ForceMaterial.hideFlags = HideFlags.None;

			ForceMaterial.shader = Shader.Find(shader);

			ActiveChange = false;

		}



		// ForceMaterial was cleared after adoption, so a fresh private material is built and the
		// state returns to 0.
		if ((ForceMaterial == null) && (ShaderChange == 1))
		{

			if (tempMaterial != null)
			{

				DestroyImmediate(tempMaterial);

			}


			tempMaterial = new Material(Shader.Find(shader)); 

			tempMaterial.hideFlags = HideFlags.None; 


			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{

				GetComponent<Renderer>().sharedMaterial = tempMaterial;

			}
			else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{

				CanvasImage.material = tempMaterial;

			}


			ShaderChange = 0;

		}



		if (ActiveChange)
		{

			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{

				// The shader receives the inverse, so _Alpha 1 sends 0 and _Alpha 0.25 sends 0.75.
				GetComponent<Renderer>().sharedMaterial.SetFloat("_Alpha", 1 - _Alpha);



				// Shadows are cast only when the shared _2DxFX.ActiveShadow switch and this
				// component's AddShadow are both true.
				if ((_2DxFX.ActiveShadow) && (AddShadow))
				{

					GetComponent<Renderer>().shadowCastingMode = ShadowCastingMode.On;


					if (ReceivedShadow)
					{

						GetComponent<Renderer>().receiveShadows = true;
						// 2450 is Unity's AlphaTest queue, used while receiving shadows; the other
						// branches use 3000, the Transparent queue.
						GetComponent<Renderer>().sharedMaterial.renderQueue = 2450;
						GetComponent<Renderer>().sharedMaterial.SetInt("_CompRot", 1);

					}
					else
					{

						GetComponent<Renderer>().receiveShadows = false;
						GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
						GetComponent<Renderer>().sharedMaterial.SetInt("_CompRot", 0);

					}

				}
				else
				{

					GetComponent<Renderer>().shadowCastingMode = ShadowCastingMode.Off;
					GetComponent<Renderer>().receiveShadows = false;
					GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompRot", 0);

				}



				// Each BlendMode from 0 to 8 writes its own triple of _CompMode, _CompBlend and
				// _ColorMask; for example, 5 writes 4, 10 and 10. Any other value leaves whatever
				// triple the material already has.
				if (BlendMode == 0)
				{	

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 0);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 1);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 10);

				}


				if (BlendMode == 1)
				{	

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 0);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 1);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 1);

				}


				if (BlendMode == 2)
				{	

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 2);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 1);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 2);

				}


				if (BlendMode == 3)
				{	

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 4);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 1);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 1);

				}


				if (BlendMode == 4)
				{
		
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 2);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 1);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 1);

				}


				if (BlendMode == 5)
				{

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 4);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 10);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 10);

				}

			

				if (BlendMode == 6)
				{

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 0);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 2);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 10);

				}


				if (BlendMode == 7)
				{

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 0);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 4);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 1);

				}


				if (BlendMode == 8)
				{

					GetComponent<Renderer>().sharedMaterial.SetInt("_CompMode", 2);
					GetComponent<Renderer>().sharedMaterial.SetInt("_CompBlend", 7);
					GetComponent<Renderer>().sharedMaterial.SetInt("_ColorMask", 2);

				}



				GetComponent<Renderer>().sharedMaterial.SetColor("_Color", _ColorX);

				GetComponent<Renderer>().sharedMaterial.SetFloat("_OUTLINE", _OutLineSpread);

			}
			else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{

				// UI Images get only alpha, color and spread; they get no shadow, queue or blend
				// settings.
				CanvasImage.material.SetFloat("_Alpha", 1 - _Alpha);

				CanvasImage.material.SetColor("_Color", _ColorX);

				CanvasImage.material.SetFloat("_OUTLINE", _OutLineSpread);

			}

		}

			

	}



	void OnEnable()

	{
		
		if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		{

			if (CanvasImage == null)
			{
			
				CanvasImage = gameObject.GetComponent<UnityEngine.UI.Image>();

			}

		}



		if (defaultMaterial == null)
		{

			// Built only once, so enabling and disabling again reuses the same default material.
			defaultMaterial = new Material(Shader.Find("2DxFX/Standard/Default")); 

		}



		// Without ForceMaterial, a new private material is built and ActiveChange is turned on so
		// Update starts writing values.
		if (ForceMaterial == null)
		{

			ActiveChange = true;

			tempMaterial = new Material(Shader.Find(shader)); 

			tempMaterial.hideFlags = HideFlags.None; 


			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
			
				GetComponent<Renderer>().sharedMaterial = tempMaterial;
		
			}
			else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{
	
				CanvasImage.material = tempMaterial;

			}

		}
		else
		{

			// This changes the shader on the ForceMaterial object itself, so every renderer that
			// shares it is affected.
			ForceMaterial.shader = Shader.Find(shader);

			ForceMaterial.hideFlags = HideFlags.None;


			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{
		
				GetComponent<Renderer>().sharedMaterial = ForceMaterial;

			}
			else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{
	
				CanvasImage.material = ForceMaterial;

			}

		}

	}



	void OnDisable()

	{

		if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		{

			if (CanvasImage == null)
			{

				CanvasImage = gameObject.GetComponent<UnityEngine.UI.Image>();

			}

		}


		// The default is restored only while the GameObject itself is active. When the whole
		// object is deactivated, the outline material stays assigned.
		if ((gameObject.activeSelf) && (defaultMaterial != null))
		{

			if (gameObject.GetComponent<SpriteRenderer>() != null)
			{

				GetComponent<Renderer>().sharedMaterial = defaultMaterial;
				GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;

			}
			else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{

				CanvasImage.material = defaultMaterial;
				CanvasImage.material.hideFlags = HideFlags.None;

			}

		}

	}



	void OnDestroy()

	{
		
		if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		{	

			if (CanvasImage == null)
			{

				CanvasImage = gameObject.GetComponent<UnityEngine.UI.Image>();

			}

		}


		// In play mode nothing is cleaned up here. In the editor outside play mode, the private
		// material is destroyed and the default material is restored.
		if ((Application.isPlaying == false) && (Application.isEditor == true))
		{

			if (tempMaterial != null)
			{

				DestroyImmediate(tempMaterial);

			}


			if ((gameObject.activeSelf) && (defaultMaterial != null))
			{

				if (gameObject.GetComponent<SpriteRenderer>() != null)
				{

					GetComponent<Renderer>().sharedMaterial = defaultMaterial;
					GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;

				}
				else if (gameObject.GetComponent<UnityEngine.UI.Image>() != null)
				{

					CanvasImage.material = defaultMaterial;
					CanvasImage.material.hideFlags = HideFlags.None;

				}

			}

		}
		
	}

}
