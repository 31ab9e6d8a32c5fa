/*
 * Drives a pixelating shader on a sprite or UI Image by keeping a material built on that shader
 * and writing this component's settings into it. OnEnable installs either the caller's
 * ForceMaterial or a newly created temporary material, and creates the default material that is
 * put back later. Update uses ShaderChange to swap between those two materials as ForceMaterial is
 * set or cleared, then, while ActiveChange is true, pushes alpha, size, offset, shadow and blend
 * values. OnDisable and OnDestroy put the default material back. ExecuteInEditMode makes all of
 * this run in the editor too; whenever a SpriteRenderer is present it is used ahead of an Image.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[AddComponentMenu("2DxFX/Advanced Lightning/Pixel 8 Bits Gameboy")]
[System.Serializable]
public class _2dxFX_AL_Pixel8bitsGB : MonoBehaviour
{
    #region Variables

    /// <summary>
    /// Optional caller-supplied material. When set, its shader is replaced and it is used instead
    /// of a temporary material.
    /// </summary>
    [HideInInspector]
    public Material ForceMaterial;

    /// <summary>
    /// Read only in the shadow branch of Update, and only when shadows are active and AddShadow is
    /// true.
    /// </summary>
    [HideInInspector]
    public bool ReceivedShadow;

    /// <summary>
    /// Selects which of the nine fixed groups of three integer properties Update writes, from 0 to
    /// 8. Any other value writes none and leaves the material's previous values in place.
    /// </summary>
    [HideInInspector]
    public int BlendMode;

    /// <summary>
    /// Records which material Update last installed: 1 after switching to ForceMaterial, 0 after
    /// building a temporary one.
    /// </summary>
    [HideInInspector]
    public int ShaderChange;

    /// <summary>
    /// Created and destroyed by this component; it is only used when ForceMaterial is null.
    /// </summary>
    Material tempMaterial;
    /// <summary>
    /// Created once in OnEnable and reapplied by OnDisable and OnDestroy.
    /// </summary>
    Material defaultMaterial;

    /// <summary>
    /// Gates every property write in Update. It is set to false once ForceMaterial is installed,
    /// and only OnEnable sets it back to true, when no ForceMaterial is present.
    /// </summary>
    [HideInInspector]
    public bool ActiveChange = true;

    [HideInInspector]
    public bool AddShadow = true;

    /// <summary>
    /// Shader name passed to Shader.Find wherever a material is built or retargeted.
    /// </summary>
    string shader = Module1.nr<string>(2669697095u);

    [HideInInspector]
    [Range(0f, 1f)]
    public float _Alpha = 1.0f;

    [Range(0.01f, 10.0f)]
    [HideInInspector]
    public float _Size = 1.0f;


    [Range(0f, 3f)]
    [HideInInspector]
    public float _Offset = 1.0f;

    /// <summary>
    /// Cached Image. It is used for every UI write, so each entry point fills it again if it is
    /// empty.
    /// </summary>
    Image CanvasImage;

    #endregion


    void Awake()
    {

        if (GetComponent<Image>() != null)
        {

            CanvasImage = GetComponent<Image>();
        }


    }


    /// <summary>
    /// OnEnable runs before Start, so a ForceMaterial set up there is installed again on the first
    /// Update, because ShaderChange is 0 at that point.
    /// </summary>
    void Start()
    {

        ShaderChange = 0;

    }

    /// <summary>
    /// Lets other code push the current settings at once instead of waiting for the next frame.
    /// </summary>
    public void CallUpdate()
    {

        Update();
    }

    void Update()
    {
        if (GetComponent<Image>() != null)
        {
            if (CanvasImage == null)
                CanvasImage = GetComponent<Image>();
        }

        // Switches to a newly assigned ForceMaterial only once, because ShaderChange becomes 1.
        // Any temporary material is destroyed first so it does not leak.
        if ((ShaderChange == 0) && (ForceMaterial != null))
        {
            ShaderChange = 1;
            if (tempMaterial != null)
                DestroyImmediate(tempMaterial);

            if (GetComponent<SpriteRenderer>() != null)
            {
                GetComponent<Renderer>().sharedMaterial = ForceMaterial;
            }
            else if (GetComponent<Image>() != null)
            {
                CanvasImage.material = ForceMaterial;
            }

            ForceMaterial.hideFlags = HideFlags.None;
            ForceMaterial.shader = Shader.Find(shader);
            // After this, Update stops writing properties, and ForceMaterial keeps whatever values
            // it already holds.
            ActiveChange = false;
        }

        // Runs when ForceMaterial has been cleared after being used. A fresh temporary material
        // replaces it and ShaderChange goes back to 0.
        if ((ForceMaterial == null) && (ShaderChange == 1))
        {
            if (tempMaterial != null)
                DestroyImmediate(tempMaterial);

            tempMaterial = new Material(Shader.Find(shader));
            tempMaterial.hideFlags = HideFlags.None;

            if (GetComponent<SpriteRenderer>() != null)
            {
                GetComponent<Renderer>().sharedMaterial = tempMaterial;
            }
            else if (GetComponent<Image>() != null)
            {
                CanvasImage.material = tempMaterial;
            }

            ShaderChange = 0;
        }

        if (ActiveChange)
        {
            if (GetComponent<SpriteRenderer>() != null)
            {
                // The sprite branch writes through sharedMaterial, so every renderer sharing that
                // material sees these values.
                GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.no<string>(3905983551u), 1f - _Alpha);

                // _2DxFX.ActiveShadow acts as a global switch, and AddShadow lets a single
                // component opt out.
                if ((_2DxFX.ActiveShadow) && (AddShadow))
                {
                    GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
                    if (ReceivedShadow)
                    {
                        GetComponent<Renderer>().receiveShadows = true;
                        // 2450 is Unity's AlphaTest queue and 3000 is its Transparent queue, so
                        // shadow-receiving sprites are drawn before ordinary transparent ones.
                        GetComponent<Renderer>().sharedMaterial.renderQueue = 2450;
                        GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(185842408u), 1);
                    }
                    else
                    {
                        GetComponent<Renderer>().receiveShadows = false;
                        GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
                        GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(380174559u), 0);
                    }
                }
                else
                {
                    GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                    GetComponent<Renderer>().receiveShadows = false;
                    GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(516423366u), 0);
                }

                // These checks are independent ifs but exclusive in effect, since BlendMode holds
                // one value. Some modes write the same property key with different values, for
                // example mode 3 writes 4 where mode 6 writes 0.
                if (BlendMode == 0)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 0);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(4083577282u), 1);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(2008605683u), 10);
                }


                if (BlendMode == 1)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(90254981u), 0);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 1);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 1);
                }


                if (BlendMode == 2)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(589055228u), 2);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(772896866u), 1);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(2008605683u), 2);
                }


                if (BlendMode == 3)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(90254981u), 4);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(115871743u), 1);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 1);
                }


                if (BlendMode == 4)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(783141297u), 2);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(3399913671u), 1);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(2757535534u), 1);
                }


                if (BlendMode == 5)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(90254981u), 4);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(115871743u), 10);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 10);
                }


                if (BlendMode == 6)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(90254981u), 0);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(115871743u), 2);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(1424658702u), 10);
                }


                if (BlendMode == 7)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 0);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 4);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(1100609059u), 1);
                }


                if (BlendMode == 8)
                {
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 2);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(115871743u), 7);
                    GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 2);
                }

                GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.np<string>(3028852038u), _Size);
                GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.no<string>(1320131246u), _Offset);
                // These settings change the sprite's texture asset itself, so they affect every
                // user of that texture. Point filtering keeps the pixel edges hard.
                GetComponent<SpriteRenderer>().sprite.texture.mipMapBias = -10;
                GetComponent<SpriteRenderer>().sprite.texture.filterMode = FilterMode.Point;
            }
            else if (GetComponent<Image>() != null)
            {
                // The UI path writes only alpha, size and offset; it applies no shadow, render
                // queue or blend settings.
                CanvasImage.material.SetFloat(Module1.nq<string>(2440693482u), 1f - _Alpha);
                CanvasImage.material.SetFloat(Module1.ns<string>(2810067723u), _Size);
                CanvasImage.material.SetFloat(Module1.ns<string>(3281098444u), _Offset);
            }
        }
    }




    void OnDestroy()
    {
        if (GetComponent<Image>() != null)
        {
            if (CanvasImage == null)
                CanvasImage = GetComponent<Image>();
        }

        // Only in the editor outside play mode. In play mode, destruction leaves the materials
        // untouched here.
        if ((Application.isPlaying == false) && (Application.isEditor == true))
        {
            if (tempMaterial != null)
                DestroyImmediate(tempMaterial);

            // Restores the default only while the GameObject itself is active, so the renderer
            // keeps a usable material after the effect is removed.
            if (gameObject.activeSelf && defaultMaterial != null)
            {
                if (GetComponent<SpriteRenderer>() != null)
                {
                    GetComponent<Renderer>().sharedMaterial = defaultMaterial;
                    GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
                }
                else if (GetComponent<Image>() != null)
                {
                    CanvasImage.material = defaultMaterial;
                    CanvasImage.material.hideFlags = HideFlags.None;
                }
            }
        }
    }

    void OnDisable()
    {
        if (GetComponent<Image>() != null)
        {
            if (CanvasImage == null)
                CanvasImage = GetComponent<Image>();
        }

        // Fires only when this component is disabled on an active GameObject. Deactivating the
        // object makes activeSelf false, and the effect material then stays assigned.
        if (gameObject.activeSelf && defaultMaterial != null)
        {
            if (GetComponent<SpriteRenderer>() != null)
            {
                GetComponent<Renderer>().sharedMaterial = defaultMaterial;
                GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
            }
            else if (GetComponent<Image>() != null)
            {
                CanvasImage.material = defaultMaterial;
                CanvasImage.material.hideFlags = HideFlags.None;
            }
        }
    }


    void OnEnable()
    {
        if (GetComponent<Image>() != null)
        {
            if (CanvasImage == null)
                CanvasImage = GetComponent<Image>();
        }

        // Built only once per instance and reused on later enables.
        if (defaultMaterial == null)
            defaultMaterial = new Material(Shader.Find(Module1.nr<string>(917738794u)));

        // Without ForceMaterial, a new temporary material is built and property writes are
        // re-enabled. With ForceMaterial, its shader is retargeted and it is assigned as is.
        if (ForceMaterial == null)
        {
            ActiveChange = true;
            tempMaterial = new Material(Shader.Find(shader));
            tempMaterial.hideFlags = HideFlags.None;

            if (GetComponent<SpriteRenderer>() != null)
            {
                GetComponent<Renderer>().sharedMaterial = tempMaterial;
            }
            else if (GetComponent<Image>() != null)
            {
                CanvasImage.material = tempMaterial;
            }
        }
        else
        {
            ForceMaterial.shader = Shader.Find(shader);
            ForceMaterial.hideFlags = HideFlags.None;

            if (GetComponent<SpriteRenderer>() != null)
            {
                GetComponent<Renderer>().sharedMaterial = ForceMaterial;
            }
            else if (GetComponent<Image>() != null)
            {
                CanvasImage.material = ForceMaterial;
            }
        }
    }
}
