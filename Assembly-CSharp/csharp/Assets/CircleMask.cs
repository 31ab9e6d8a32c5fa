/*
 * Builds a mask mesh on this object's MeshRenderer and draws it in one of two modes. In NORMAL
 * mode the mesh is a nine-slice grid mapped onto maskTexture, and its middle cell grows as range
 * rises. In LIMTED_VIEW mode it is one 2048-unit square textured with maskPartTexture, and each
 * frame it is turned to follow the player's game direction. The range and type setters only raise
 * the changed flag, and Update rebuilds the mesh from that flag at most once per frame. OnEnable
 * has to run before any rebuild, because it creates the mesh that refresh fills.
 */
using UnityEngine;
using System.Collections.Generic;

public class CircleMask : MonoBehaviour {

    private const float width = 560f;
    private const float height = 338f;
    private const float heightDiff = 146f + 22 + 175f;
    private const string MULTIPLY_SHADER_NAME = "Sprite2D/MultiplyDepth10";
    private float mRange = 0.15f;
    [SerializeField]
    public Texture2D maskTexture;
    [SerializeField]
    public Texture2D maskPartTexture;
    private Mesh mMesh;
    private MeshRenderer mMeshRenderer;
    [SerializeField]
    public Material material;
    public GameObject quad;
    private Type mType;
    [SerializeField]
    public Material quadMaterial;
    private bool changed;
    public AnimationClip flickerAnimation;
    private float transitionTime = -1;
    private bool transitionDoing;
    private Type transitionType;
    private float rotation;

    public float range {
        get {
            return mRange;
        }
        set {
            // Changes smaller than 0.001 are ignored, so small tweens of range do not force a mesh
            // rebuild.
            if (Mathf.Abs(mRange - value) < 0.001f)
            {
                return;
            }
            mRange = value;
            changed = true;
        }
    }
    public Type type {
        get {
            return mType;
        }
        set {
            if (mType != value) {
                mType = value;
                changed = true;
                // Entering limited view snaps the rotation at once instead of easing it, and any
                // other type resets the rotation to identity.
                if (mType == Type.LIMTED_VIEW)
                {
                    updateLimitedView(true);
                }
                else
                {
                    this.transform.localRotation = Quaternion.identity;
                }
            }
        }
    }
    public bool showQuad {
        set {
            if (quad != null) {
                quad.SetActive(value);
            }
        }
    }

    public void Awake()
    {
    }

    void OnEnable() {
        mMeshRenderer = GetComponent<MeshRenderer>();
        if (mMeshRenderer == null) {
            mMeshRenderer = this.gameObject.AddComponent<MeshRenderer>();
        }
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null) {
            filter = this.gameObject.AddComponent<MeshFilter>();
        }
        // Requires quad to be assigned, because it is used here without a null check.
        quad.GetComponent<Renderer>().sharedMaterial = quadMaterial;
        // A new mesh is created on each enable and shared with the MeshFilter, and refresh writes
        // into it.
        filter.sharedMesh = mMesh = new Mesh();
        mMeshRenderer.sharedMaterial = material;
        mMeshRenderer.sharedMaterial.mainTexture = maskTexture;
        mMeshRenderer.sharedMaterial.color = Color.white;
        mMeshRenderer.sharedMaterial.shader = Shader.Find(CircleMask.MULTIPLY_SHADER_NAME);
        refresh();
    }

    private void refresh() {
        // The renderer is hidden when range is zero or less. A negative range also skips the
        // rebuild, but zero still rebuilds the mesh while it is hidden.
        GetComponent<Renderer>().enabled = mRange > 0;
        if (mRange < 0)
        {
            return;
        }
        if (mMesh == null)
        {
            return;
        }
        List<Vector3> vertexList = new List<Vector3>();
        List<Vector2> uvList = new List<Vector2>();
        List<int> indexList = new List<int>();
        List<Color> colorList = new List<Color>();
        int index = 0;
        float offsetX = 0, offsetY = 0, parentWidth, parentHeight;
        bool limit = mType == Type.LIMTED_VIEW;
        if (!limit)
        {
            // With the default range of 0.15, range2 is 0.65, so the column widths are 756, 364
            // and 756 and the row heights are 458.05, 222.95 and 458.05. The middle cell grows
            // with range while the outer cells shrink.
            float range2 = mRange + 0.5f;
            float[] widthsB = new float[] { width + width * (1 - range2), width * range2, width + width * (1 - range2) };
            float[] heightsB = new float[] { height + heightDiff * (1- range2), heightDiff * range2, height + heightDiff * (1 - range2) };
            for (int i = 0; i < 3; i++)
            {
                offsetX = 0;
                for (int j = 0; j < 3; j++)
                {
                    vertexList.Add(new Vector3(offsetX, offsetY, 0));
                    vertexList.Add(new Vector3(offsetX + widthsB[j], offsetY, 0));
                    vertexList.Add(new Vector3(offsetX + widthsB[j], offsetY + heightsB[i], 0));
                    vertexList.Add(new Vector3(offsetX, offsetY + heightsB[i], 0));

                    // Each cell adds four vertices and two triangles, wound 2,1,0 and 3,2,0, that
                    // refer to those four vertices.
                    indexList.AddRange(new int[] { index * 4 + 2, index * 4 + 1, index * 4 });
                    indexList.AddRange(new int[] { index * 4 + 3, index * 4 + 2, index * 4 });

                    // The UV columns are fixed at 0 to 0.15, 0.15 to 0.85 and 0.85 to 1, and the
                    // rows at 0 to 0.1, 0.1 to 0.9 and 0.9 to 1. The texture border keeps the same
                    // UVs while the cell sizes change.
                    float uvLeft = 0, uvRight = 0.15f, uvBottom = 0, uvTop = 0.1f;
                    if (j == 1)
                    {
                        uvLeft = 0.15f;
                        uvRight = 0.85f;
                    }
                    else if (j == 2)
                    {
                        uvLeft = 0.85f;
                        uvRight = 1;
                    }
                    if (i == 1)
                    {
                        uvBottom = 0.1f;
                        uvTop = 1 - uvBottom;
                    }
                    else if (i == 2)
                    {
                        uvBottom = 0.9f;
                        uvTop = 1;
                    }

                    uvList.Add(new Vector2(uvLeft, uvBottom));
                    uvList.Add(new Vector2(uvRight, uvBottom));
                    uvList.Add(new Vector2(uvRight, uvTop));
                    uvList.Add(new Vector2(uvLeft, uvTop));

                    colorList.AddRange(new Color[] { Color.white, Color.white, Color.white, Color.white });
                    index++;
                    offsetX += widthsB[j];
                }
                offsetY += heightsB[i];
            }
            // offsetX is reset at the start of each row, so after the loops it holds one full row
            // width and offsetY holds the total height. Subtracting half of each centres the grid
            // on the object's origin.
            for (int v = 0; v < vertexList.Count; v++)
            {
                Vector3 vertex = vertexList[v];
                vertex.x -= offsetX / 2;
                vertex.y -= offsetY / 2;
                vertexList[v] = vertex;
            }
            // Reading material here, not sharedMaterial, makes Unity give this renderer its own
            // material instance before the texture is set.
            mMeshRenderer.material.mainTexture = maskTexture;
        }
        else
        {
            // Limited view uses a single 2048 by 2048 quad that shows the whole texture from UV 0
            // to 1.
            parentWidth = 2048;
            parentHeight = 2048;


            Vector3 offset = new Vector3(0, 0, 0);
            vertexList.Add(offset);

            vertexList.Add(new Vector3(0 + parentWidth, 0, 0));
            vertexList.Add(new Vector3(0 + parentWidth, 0 + parentHeight, 0));
            vertexList.Add(new Vector3(0, 0 + parentHeight, 0));

            uvList.Add(new Vector2(0, 0));
            uvList.Add(new Vector2(1f, 0f));
            uvList.Add(new Vector2(1f, 1));
            uvList.Add(new Vector2(0f, 1));

            colorList.AddRange(new Color[] { Color.white, Color.white, Color.white, Color.white });
            // index is still 0 in this branch, so the triangles are 2,1,0 and 3,2,0 over the four
            // corners.
            indexList.AddRange(new int[] { index * 4 + 2, index * 4 + 1, index * 4 });
            indexList.AddRange(new int[] { index * 4 + 3, index * 4 + 2, index * 4 });

            // Shifts the square by half its size so that it is centred on the origin and turns
            // about its middle.
            for (int b = 0; b < vertexList.Count; b++)
            {
                offset = vertexList[b];
                offset.x -= parentWidth / 2;
                offset.y -= parentHeight / 2;
                vertexList[b] = offset;
            }

            // The texture is loaded from Resources only when none is assigned, and the result is
            // kept in the field for later rebuilds.
            if (maskPartTexture == null)
            {
                maskPartTexture = Resources.Load("Textures/UI/mask_stone", typeof(Texture2D)) as Texture2D;
            }
            mMeshRenderer.material.mainTexture = maskPartTexture;
        }
        // Clearing first drops the old triangles, so the vertex count can fall from 36 to 4 on a
        // mode switch.
        mMesh.Clear();
        mMesh.vertices = vertexList.ToArray();
        mMesh.uv = uvList.ToArray();
        mMesh.colors = colorList.ToArray();
        mMesh.SetTriangles(indexList.ToArray(), 0);
        mMesh.RecalculateBounds();
    }

    /// <summary>
    /// flicker, flicker2 and flicker3 each expect an Animator on quad and play a state by name on
    /// it.
    /// </summary>
    public void flicker () {
        Animator animator = quad.GetComponent<Animator>();
        animator.Play(flickerAnimation.name);
    }

    public void flicker2() {
        Animator animator = quad.GetComponent<Animator>();
        animator.Play("Sight_Break_Start");
    }

    public void flicker3()
    {
        Animator animator = quad.GetComponent<Animator>();
        animator.Play("Sight_Break_Btn");
    }

    void Update() {
        if (mType == CircleMask.Type.LIMTED_VIEW)
        {
            updateLimitedView();
        }
        else
        {
            this.transform.localRotation = Quaternion.identity;
        }
        // Gathering all setter changes behind one flag keeps refresh to at most one run per frame.
        if (changed)
        {
            refresh();
            changed = false;
        }
    }

    public enum Type
    {
        NORMAL, LIMTED_VIEW
    }

    /// <summary>
    /// A direction component past 0.5 picks the target angle: 90 for right, 270 for left and 180
    /// for down. Otherwise the target is 360 when the current angle is past 180 and 0 when it is
    /// not.
    /// </summary>
    private void updateLimitedView(bool applyNow = false)
    {
        MyPlayerUnit player = Scene_Game.Get().player;
        Vector2 gameDirection = player.gameDirection;
        float _rotation = 0;
        if (gameDirection.x > 0.5f)
        {
            // When facing right with a rotation of 300, rotation becomes 60 and then eases toward
            // 90.
            if (rotation >= 270)
            {
                rotation = 360 - rotation;
            }
            _rotation = 90;
        }
        else if (gameDirection.x < -0.5f)
        {
            // When facing left with a rotation at or below 0, rotation jumps to 360, so it eases
            // down to 270 instead of passing through 180.
            if (rotation <= 0)
            {
                rotation = 360;
            }
            _rotation = 270;
        }
        else if (gameDirection.y < -0.5f)
        {
            _rotation = 180;
        }
        else if (rotation > 180)
        {
            _rotation = 360;
        }
        else
        {
            _rotation = 0;
        }
        if (applyNow)
        {
            rotation = _rotation;
        }
        else
        {
            // The lerp factor is deltaTime times 10, so at 60 frames per second about a sixth of
            // the remaining gap closes each frame.
            rotation = Mathf.Lerp(rotation, _rotation, Time.deltaTime * 10);
        }
        transform.localRotation = Quaternion.AngleAxis(rotation, Vector3.forward);
    }
}
