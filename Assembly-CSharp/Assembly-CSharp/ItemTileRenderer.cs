/*
 * Binds a sprite object to a Terrain2D.ItemTile. Awake caches the SpriteRenderer and
 * AnimatedSprite on the same object. initialize links tile and renderer both ways, sets up the
 * sprite from the tile data and spawns an optional child animation. OnDespawned clears that link
 * and destroys the child.
 */
using UnityEngine;

public class ItemTileRenderer : MonoBehaviour {

    const int RENDER_QUEUE_DEFAULT = 3000;

    public SpriteRenderer spriteRenderer = null;
    public AnimatedSprite animatedSprite = null;

    public Terrain2D.ItemTile itemTile = null;
    GameObject _animPrefab = null;

    public void Awake(){
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		animatedSprite = this.gameObject.GetComponent<AnimatedSprite> ();
	}

    /// <summary>
    /// Needs Awake to have run first, because animatedSprite and spriteRenderer are used here
    /// without null checks.
    /// </summary>
    public void initialize(Terrain2D.ItemTile itemTile){
        this.itemTile = itemTile;

        itemTile.renderer = this;

        ResourceItemTile itemData = itemTile.data;

        animatedSprite.Initialize(itemData);
        // The sprite stays hidden when the tile data has no shots: an empty shots list gives
        // enabled = false.
        spriteRenderer.enabled = itemData.shots.Count > 0;

        if (itemData.animPrefab != null)
        {
            GameObject g = (GameObject)(Instantiate( (GameObject)Utility.LoadResource(string.Format(Module1.no<string>(2927818826u), itemData.animPrefab), typeof(GameObject), true)));

            g.SetActive (true);
            g.transform.SetParent (this.transform);
            g.transform.localScale = Vector3.one;

            _animPrefab = g;
        }
        spriteRenderer.material.renderQueue = RENDER_QUEUE_DEFAULT;
	}

    public void OnDespawned(){
        itemTile = null;
        if (spriteRenderer != null)
        {
            spriteRenderer.sprite = null;
        }

        // Destroys the child animation made in initialize, so a later initialize doesn't leave two
        // children.
        if (_animPrefab != null)
        {
            Destroy(_animPrefab.gameObject);
            _animPrefab = null;
        }
    }
}
