/*
 * Gives a SpriteRenderer or UI Image on the same GameObject a frozen-look shader by installing a
 * material and copying this component's settings into it. OnEnable installs either ForceMaterial,
 * with its shader replaced, or a newly built temporary material, and binds a second texture loaded
 * from Resources. Update switches between those two materials when ForceMaterial is set or
 * cleared, and while ActiveChange is true it pushes alpha, shadow, blend and value settings every
 * frame. ShaderChange records which material is installed. OnDisable, and OnDestroy in the editor
 * outside play mode, put back a default material built in OnEnable; a SpriteRenderer is always
 * checked before an Image.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
[AddComponentMenu("2DxFX/Advanced Lightning/Frozen")]
[ExecuteInEditMode]
public class _2dxFX_AL_Frozen : MonoBehaviour
{
    [HideInInspector]
    public bool ActiveChange = true;

    [HideInInspector]
    public bool AddShadow = true;

    /// <summary>
    /// Shader name resolved once per instance; Shader.Find uses it both when building the temporary
    /// material and when overriding ForceMaterial's shader.
    /// </summary>
    private string shader = Module1.np<string>(187743246u);

    [Range(0f, 1f)]
    [HideInInspector]
    public float _Alpha = 1f;

    [Range(0f, 1f)]
    [HideInInspector]
    public float _Value1 = 0.5f;

    [Range(0f, 1f)]
    [HideInInspector]
    public float _Value2 = 1f;

    [HideInInspector]
    [Range(0f, 1f)]
    public float _Value3 = 1f;

    [HideInInspector]
    public UnityEngine.Material ForceMaterial;

    [HideInInspector]
    public bool ReceivedShadow;

    [HideInInspector]
    public int BlendMode = 0;

    [HideInInspector]
    public Texture2D __MainTex2;

    [HideInInspector]
    public float _Value4;

    [HideInInspector]
    public bool _AutoScrollX;

    [Range(0f, 10f)]
    [HideInInspector]
    public float _AutoScrollSpeedX = 0f;

    [HideInInspector]
    public bool _AutoScrollY;

    [Range(0f, 10f)]
    [HideInInspector]
    public float _AutoScrollSpeedY = 0f;

    [HideInInspector]
    private float _AutoScrollCountX;

    [HideInInspector]
    private float _AutoScrollCountY;

    [HideInInspector]
    public int ShaderChange = 0;

    /// <summary>
    /// Owned by this component; every replacement path destroys the old instance with
    /// DestroyImmediate before building or installing another.
    /// </summary>
    private UnityEngine.Material tempMaterial;

    /// <summary>
    /// Built lazily in OnEnable and reused afterwards; it is the material restored on disable and
    /// destroy.
    /// </summary>
    private UnityEngine.Material defaultMaterial;

    /// <summary>
    /// Cached Image; each lifecycle method re-fetches it when it is null before touching its
    /// material.
    /// </summary>
    private UnityEngine.UI.Image CanvasImage;

    private void Awake()
    {
        if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
        {
            this.CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>();
        }
    }

    /// <summary>
    /// Binds the second texture to the installed material, then resets ShaderChange to 0 so that if
    /// ForceMaterial is set, the next Update runs its install branch again.
    /// </summary>
    private void Start()
    {
        this.__MainTex2 = UnityEngine.Resources.Load(Module1.ns<string>(3791315448u)) as Texture2D;
        this.ShaderChange = 0;
        if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
        {
            base.GetComponent<Renderer>().sharedMaterial.SetTexture(Module1.np<string>(2477468872u), this.__MainTex2);
        }
        else
        {
            if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                // Depends on CanvasImage having been cached in Awake or OnEnable; no null check
                // precedes this call.
                this.CanvasImage.material.SetTexture(Module1.ns<string>(2809708929u), this.__MainTex2);
            }
        }
    }

    /// <summary>
    /// Lets other code run the per-frame sync on demand, outside the normal Update cycle.
    /// </summary>
    public void CallUpdate()
    {
        this.Update();
    }

    private void Update()
    {
        if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
        {
            if (this.CanvasImage == null)
            {
                this.CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>();
            }
        }
        // ForceMaterial has just been assigned while the temporary material is in use: destroy the
        // temporary one, install ForceMaterial and give it this effect's shader. This branch needs
        // a non-null ForceMaterial and the next one needs null, so at most one of them runs per
        // call.
        if (this.ShaderChange == 0 && this.ForceMaterial != null)
        {
            this.ShaderChange = 1;
            if (this.tempMaterial != null)
            {
                UnityEngine.Object.DestroyImmediate(this.tempMaterial);
            }
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                base.GetComponent<Renderer>().sharedMaterial = this.ForceMaterial;
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                this.CanvasImage.material = this.ForceMaterial;
            }
            this.ForceMaterial.hideFlags = HideFlags.None;
            this.ForceMaterial.shader = Shader.Find(this.shader);
        }
        // ForceMaterial was cleared after being installed, so a fresh temporary material replaces
        // it. Example: assign ForceMaterial, and the next Update sets ShaderChange to 1; clear it,
        // and the following Update builds a new material and sets ShaderChange back to 0.
        if (this.ForceMaterial == null && this.ShaderChange == 1)
        {
            if (this.tempMaterial != null)
            {
                UnityEngine.Object.DestroyImmediate(this.tempMaterial);
            }
            this.tempMaterial = new Material(Shader.Find(this.shader));
            this.tempMaterial.hideFlags = HideFlags.None;
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                base.GetComponent<Renderer>().sharedMaterial = this.tempMaterial;
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                this.CanvasImage.material = this.tempMaterial;
            }
            this.ShaderChange = 0;
        }
        // Every write below goes to sharedMaterial, which is the installed temporary material or
        // ForceMaterial itself.
        if (this.ActiveChange)
        {
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                // Alpha is stored inverted: _Alpha 1 writes 0, and _Alpha 0.25 writes 0.75.
                base.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.nr<string>(3592749182u), 1f - this._Alpha);
                // Shadow casting needs both the static ActiveShadow flag on _2DxFX and this
                // component's AddShadow; if either is false, the else branch turns casting and
                // receiving off.
                if (_2DxFX.ActiveShadow && this.AddShadow)
                {
                    base.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
                    if (!this.ReceivedShadow)
                    {
                        base.GetComponent<Renderer>().receiveShadows = false;
                        // 3000 is Unity's Transparent queue; the receiving case uses 2450, Unity's
                        // AlphaTest queue, so the sprite draws before transparent geometry.
                        base.GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
                        base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(2730254651u), 0);
                    }
                    else
                    {
                        base.GetComponent<Renderer>().receiveShadows = true;
                        base.GetComponent<Renderer>().sharedMaterial.renderQueue = 2450;
                        base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(2772203919u), 1);
                    }
                }
                else
                {
                    // Same queue and integer as the non-receiving case above, with casting also
                    // switched off.
                    base.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                    base.GetComponent<Renderer>().receiveShadows = false;
                    base.GetComponent<Renderer>().sharedMaterial.renderQueue = 3000;
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(380174559u), 0);
                }
                // These are separate ifs rather than else-ifs, but because BlendMode holds a
                // single value, at most one block runs per call, and each one writes three integer
                // shader properties.
                if (this.BlendMode == 0)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(589055228u), 0);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 1);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 10);
                }
                if (this.BlendMode == 1)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 0);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(3399913671u), 1);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(1424658702u), 1);
                }
                if (this.BlendMode == 2)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 2);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 1);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(1100609059u), 2);
                }
                if (this.BlendMode == 3)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(783141297u), 4);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(115871743u), 1);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 1);
                }
                if (this.BlendMode == 4)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 2);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 1);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(2757535534u), 1);
                }
                if (this.BlendMode == 5)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(90254981u), 4);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(115871743u), 10);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(2008605683u), 10);
                }
                if (this.BlendMode == 6)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(2825087518u), 0);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 2);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(1832749402u), 10);
                }
                if (this.BlendMode == 7)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.ns<string>(589055228u), 0);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(772896866u), 4);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.np<string>(1424658702u), 1);
                }
                if (this.BlendMode == 8)
                {
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nq<string>(783141297u), 2);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.nr<string>(72749622u), 7);
                    base.GetComponent<Renderer>().sharedMaterial.SetInt(Module1.no<string>(1100609059u), 2);
                }
                // The four effect values are sent unclamped; only the inspector Range attributes
                // limit the first three to 0 through 1, and _Value4 has no range.
                base.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.np<string>(1349258113u), this._Value1);
                base.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.nq<string>(2839683426u), this._Value2);
                base.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.ns<string>(733960158u), this._Value3);
                base.GetComponent<Renderer>().sharedMaterial.SetFloat(Module1.ns<string>(1352766161u), this._Value4);
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                // The Image path writes only alpha and the four values; shadow, render queue and
                // blend settings are applied only on the SpriteRenderer path.
                this.CanvasImage.material.SetFloat(Module1.nr<string>(3592749182u), 1f - this._Alpha);
                this.CanvasImage.material.SetFloat(Module1.ns<string>(2481071580u), this._Value1);
                this.CanvasImage.material.SetFloat(Module1.nq<string>(2839683426u), this._Value2);
                this.CanvasImage.material.SetFloat(Module1.nq<string>(3171193863u), this._Value3);
                this.CanvasImage.material.SetFloat(Module1.nr<string>(3693049396u), this._Value4);
            }
        }
    }

    /// <summary>
    /// Cleanup here runs only in the editor outside play mode; in play mode OnDestroy changes
    /// nothing beyond caching the Image.
    /// </summary>
    private void OnDestroy()
    {
        if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
        {
            if (this.CanvasImage == null)
            {
                this.CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>();
            }
        }
        if (!Application.isPlaying && Application.isEditor)
        {
            if (this.tempMaterial != null)
            {
                UnityEngine.Object.DestroyImmediate(this.tempMaterial);
            }
            // The default material is put back only if the GameObject itself is active and
            // OnEnable has already built that material.
            if (this.gameObject.activeSelf && this.defaultMaterial != null)
            {
                if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
                {
                    base.GetComponent<Renderer>().sharedMaterial = this.defaultMaterial;
                    base.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
                }
                else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
                {
                    this.CanvasImage.material = this.defaultMaterial;
                    this.CanvasImage.material.hideFlags = HideFlags.None;
                }
            }
        }
    }

    /// <summary>
    /// Unlike OnDestroy, this restore runs in play mode too, and it leaves tempMaterial
    /// undestroyed.
    /// </summary>
    private void OnDisable()
    {
        if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
        {
            if (this.CanvasImage == null)
            {
                this.CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>();
            }
        }
        if (this.gameObject.activeSelf && this.defaultMaterial != null)
        {
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                base.GetComponent<Renderer>().sharedMaterial = this.defaultMaterial;
                base.GetComponent<Renderer>().sharedMaterial.hideFlags = HideFlags.None;
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                this.CanvasImage.material = this.defaultMaterial;
                this.CanvasImage.material.hideFlags = HideFlags.None;
            }
        }
    }

    private void OnEnable()
    {
        if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
        {
            if (this.CanvasImage == null)
            {
                this.CanvasImage = this.gameObject.GetComponent<UnityEngine.UI.Image>();
            }
        }
        // Built once per instance from a shader found by name, then reused by OnDisable and
        // OnDestroy on later cycles.
        if (this.defaultMaterial == null)
        {
            this.defaultMaterial = new Material(Shader.Find(Module1.np<string>(4031706046u)));
        }
        // With no ForceMaterial, each enable builds a new temporary material and installs it; the
        // second texture is then loaded for it.
        if (this.ForceMaterial == null)
        {
            this.ActiveChange = true;
            this.tempMaterial = new Material(Shader.Find(this.shader));
            this.tempMaterial.hideFlags = HideFlags.None;
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                base.GetComponent<Renderer>().sharedMaterial = this.tempMaterial;
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                this.CanvasImage.material = this.tempMaterial;
            }
            this.__MainTex2 = (Resources.Load(Module1.nr<string>(1000533649u)) as Texture2D);
        }
        else
        {
            // The shader is replaced before installation, so ForceMaterial renders with this
            // effect whatever shader it had before.
            this.ForceMaterial.shader = Shader.Find(this.shader);
            this.ForceMaterial.hideFlags = HideFlags.None;
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                base.GetComponent<Renderer>().sharedMaterial = this.ForceMaterial;
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                this.CanvasImage.material = this.ForceMaterial;
            }
            this.__MainTex2 = (Resources.Load(Module1.nq<string>(2132657397u)) as Texture2D);
        }
        // The implicit bool conversion on a Unity object is false for null or destroyed textures,
        // which skips binding when the Resources load failed.
        if (this.__MainTex2)
        {
            // Repeat wrap makes UV coordinates outside 0 to 1 tile the texture instead of clamping
            // to its edge pixels.
            this.__MainTex2.wrapMode = TextureWrapMode.Repeat;
            if (this.gameObject.GetComponent<UnityEngine.SpriteRenderer>() != null)
            {
                base.GetComponent<Renderer>().sharedMaterial.SetTexture(Module1.nq<string>(4171587592u), this.__MainTex2);
            }
            else if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                this.CanvasImage.material.SetTexture(Module1.nq<string>(4171587592u), this.__MainTex2);
            }
        }
    }
}
