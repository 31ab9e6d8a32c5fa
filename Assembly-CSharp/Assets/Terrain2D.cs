/*
 * Draws a tile map as one dynamic mesh with three submeshes that is rebuilt around the camera, and
 * keeps a per-cell grid of item tiles whose sprite renderers are spawned from and returned to a
 * pool as the view moves. load reads and caches the map data, turns the map's objects into
 * triggers, item tiles and sprites, and allocates the item-tile grid that handleTField,
 * putItemTile and setItemTile later fill. Each LateUpdate compares the tile-aligned view origin
 * with the stored one. When it differs, the code rebuilds vertices, UVs and indices, detaches
 * renderers outside an enlarged view and attaches the ones inside it. forceRefresh invalidates the
 * stored origin so the next frame rebuilds, and isCollideWith combines map walkability with
 * item-tile rules.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using sylefen;

public class Terrain2D : MonoBehaviour
{
	public Material tileMaterial;

	//Camera at which we refresh tiles
	FollowCamera _followCamera;

	private MeshFilter _meshFilter;
	private MeshRenderer _meshRenderer;
	/// <summary>
	/// Set by load, either from mapCash or freshly built; most methods dereference it without a
	/// null check, so load must run first.
	/// </summary>
	private MapData _mapData;

	private List<GameObject> mapObjects = new List<GameObject>();
	/// <summary>
	/// Keyed by map file name and kept across loads until resetMapCash, so reloading a map reuses
	/// its MapData and texture.
	/// </summary>
	private Dictionary<String, MapData> mapCash = new Dictionary<String, MapData>();

	private int mID;
	private int mFlags;
	private int mDataID;

	/// <summary>
	/// Equals rows × columns × 4 vertices × 3 layers for the current view window; the buffers are
	/// reallocated only when this count changes.
	/// </summary>
	private int _size;//Calculated size, number of elements in _verts and _uvs
	private Vector3[] _verts;
	private Vector2[] _uvs;
	
	//_viewportXY - origin of _uvs
	//When terrain's xy not equal _viewportXY - _uvs will be updated
	private Vector2 _viewportXY;

	private Rect _cameraBounds = new Rect(0,0,0,0);
	/// <summary>
	/// Once the cameraBounds setter runs, updateTiles uses _cameraBounds instead of the camera's
	/// ortho rect, and no code here clears this flag.
	/// </summary>
	private bool _manuallySetCameraBounds;

	/// <summary>
	/// One index array per submesh, one submesh per tile layer, filled by reserveBuffers.
	/// </summary>
	private int[][] _indices = new int[3][];

	private SpawnPool _mapObjectPool;

	/// <summary>
	/// Indexed [row, column] with row 0 at the top of the map, the same orientation as map object
	/// coordinates; world rows are flipped with mHeight - 1 - row when rendering.
	/// </summary>
	private ItemTile[,] itemTiles;

	public GameObject itemTilePrefab;
	public SpawnPool itemTilePool;

	public Terrain2D()
	{
	}

	public FollowCamera followCamera
	{
		get
		{
			return this._followCamera;
		}
	}

	public MapData mapData
	{
		get
		{
			return this._mapData;
		}
	}

	public int fieldID
	{
		get
		{
			return this.mID;
		}
	}

	public string name { get; set; }

	public int dataID
	{
		get
		{
			return this.mDataID;
		}
	}

	/// <summary>
	/// Spawns an item-tile renderer from itemTilePool, activates it and binds it to the tile; any
	/// exception is logged and null is returned.
	/// </summary>
	private ItemTileRenderer popSprite(ItemTile itemTile)
	{
		ItemTileRenderer result;
		try
		{
			GameObject gameObject = this.itemTilePool.Spawn(Module1.no<string>(2902663524u)).gameObject;
			gameObject.SetActive(true);
			ItemTileRenderer itemTileRenderer = gameObject.GetComponent<ItemTileRenderer>();
			itemTileRenderer.initialize(itemTile);
			result = itemTileRenderer;
		}
		catch (Exception e)
		{
			Utility.LogException(e);
			result = null;
		}
		return result;
	}

	public Rect cameraBounds
	{
		get
		{
			return this._cameraBounds;
		}
		set
		{
			this._cameraBounds = value;
			this._manuallySetCameraBounds = true;
		}
	}

	/// <summary>
	/// True if any requested bit is set: with mFlags 5, flag 4 and flag 6 both return true.
	/// </summary>
	public bool hasFlags(int flag)
	{
		return (this.mFlags & flag) != 0;
	}

	/// <summary>
	/// Map size in pixels at 32 pixels per tile, for example 40×20 tiles gives 1280×640; zero-sized
	/// when no map is loaded.
	/// </summary>
	public Rect mapBounds
	{
		get
		{
			if (this._mapData == null)
			{
				return new Rect(0f, 0f, 0f, 0f);
			}
			return new Rect(0f, 0f, (float)(this._mapData.mWidth * 32), (float)(this._mapData.mHeight * 32));
		}
	}

	public void Awake()
	{
		this._meshFilter = base.gameObject.GetComponent<MeshFilter>();
		if (this._meshFilter == null)
		{
			this._meshFilter = base.gameObject.AddComponent<MeshFilter>();
		}
		// A fresh mesh per component with one submesh per tile layer, marked dynamic because
		// updateTiles rewrites it whenever the view crosses a tile boundary.
		Mesh mesh = new Mesh();
		this._meshFilter.sharedMesh = mesh;
		mesh.subMeshCount = 3;
		mesh.MarkDynamic();
		this._meshRenderer = base.gameObject.GetComponent<MeshRenderer>();
		if (this._meshRenderer == null)
		{
			this._meshRenderer = base.gameObject.AddComponent<MeshRenderer>();
		}
		this._meshRenderer.useLightProbes = false;
		this._meshRenderer.castShadows = false;
		this._meshRenderer.receiveShadows = false;
	}

	public void Start()
	{
		PoolManager.Pools.TryGetValue(Module1.nr<string>(3392176944u), out this.itemTilePool);
		// With no map loaded mapBounds is zero-sized, so the loop condition in AttachInBounds
		// fails before _mapData is read and nothing is attached.
		this.AttachInBounds(this.mapBounds);
	}

	/// <summary>
	/// indicesCount holds cumulative quad counts per layer (for example [100, 130, 130]), so each
	/// submesh covers the quads from the previous total to its own, and a layer with none gets an
	/// empty array.
	/// </summary>
	private void reserveBuffers(int verts, int[] indicesCount)
	{
		this._indices[0] = new int[indicesCount[0] * 6];
		int num = 0;
		int num2 = 0;
		while (num2 < indicesCount[0])
		{
			this._indices[0][num2 * 6] = num * 4 + 2;
			this._indices[0][num2 * 6 + 1] = num * 4 + 1;
			this._indices[0][num2 * 6 + 2] = num * 4;
			this._indices[0][num2 * 6 + 3] = num * 4 + 3;
			this._indices[0][num2 * 6 + 4] = num * 4 + 2;
			this._indices[0][num2 * 6 + 5] = num * 4;
			num++;
			num2++;
		}
		this._indices[1] = new int[(indicesCount[1] - indicesCount[0]) * 6];
		int i = 0;
		while (i < indicesCount[1] - indicesCount[0])
		{
			this._indices[1][i * 6] = num * 4 + 2;
			this._indices[1][i * 6 + 1] = num * 4 + 1;
			this._indices[1][i * 6 + 2] = num * 4;
			this._indices[1][i * 6 + 3] = num * 4 + 3;
			this._indices[1][i * 6 + 4] = num * 4 + 2;
			this._indices[1][i * 6 + 5] = num * 4;
			num++;
			i++;
		}
		this._indices[2] = new int[(indicesCount[2] - indicesCount[1]) * 6];
		int j = 0;
		while (j < indicesCount[2] - indicesCount[1])
		{
			this._indices[2][j * 6] = num * 4 + 2;
			this._indices[2][j * 6 + 1] = num * 4 + 1;
			this._indices[2][j * 6 + 2] = num * 4;
			this._indices[2][j * 6 + 3] = num * 4 + 3;
			this._indices[2][j * 6 + 4] = num * 4 + 2;
			this._indices[2][j * 6 + 5] = num * 4;
			num++;
			j++;
		}
	}

	private void LateUpdate()
	{
		this.updateTiles();
	}

	/// <summary>
	/// The rebuild only happens when the 32-pixel-aligned view origin changes, so scrolling inside
	/// one tile costs nothing; forceRefresh forces the next call to rebuild.
	/// </summary>
	private void updateTiles()
	{
		if (this._mapData == null)
		{
			return;
		}
		if (this._followCamera == null)
		{
			this._followCamera = Camera.main.GetComponent<FollowCamera>();
		}
		if (this._followCamera == null)
		{
			return;
		}
		Rect rect;
		if (this._manuallySetCameraBounds)
		{
			rect = this._cameraBounds;
		}
		else
		{
			rect = this._followCamera.orthoRect;
		}
		int num = 32;
		// Example: a rect at xMin 100, yMin 70 gives origin (96, 64); a cast truncates toward
		// zero, so small negative offsets also snap to 0.
		int num4 = (int)(rect.xMin / (float)num) * num;
		int num5 = (int)(rect.yMin / (float)num) * num;
		if (num4 != _viewportXY.x || num5 != _viewportXY.y)
		{
			this._viewportXY = new Vector2((float)num4, (float)num5);
			if (this._meshFilter == null)
			{
				this._meshFilter = base.GetComponent<MeshFilter>();
			}
			if (this._meshRenderer == null)
			{
				this._meshRenderer = base.gameObject.GetComponent<MeshRenderer>();
			}
			Mesh sharedMesh = this._meshFilter.sharedMesh;
			int num13 = this._mapData.mAIOWidth;
			int num14 = this._mapData.mAIOHeight;
			int num15 = this._mapData.mAIOHeight / 32;
			// The window is the view size in tiles plus 8 and starts 4 tiles before the view,
			// leaving a 4-tile margin on each side; with a 480×320 rect this gives 23×18 tiles
			// before clamping.
			int num2 = (int)(rect.width / (float)num) + 8;
			int num3 = (int)(rect.height / (float)num) + 8;
			int[] array = new int[]
			{
				0,
				0,
				0
			};
			// Continuing the example: start column -1 and start row -2 clamp to 0, end column
			// min(22, mWidth) and end row min(16, mHeight), so the window is 22×16 tiles and num12
			// = 16×22×4×3 = 4224.
			int num6 = (int)(rect.yMin / (float)num) - 4;
			int num7 = (int)(rect.xMin / (float)num) - 4;
			int num8 = Math.Max(num7, 0);
			int num9 = Math.Max(num6, 0);
			int num10 = Math.Min(num7 + num2, this._mapData.mWidth);
			int num11 = Math.Min(num6 + num3, this._mapData.mHeight);
			// Sized as if every layer filled every cell; unwritten tail entries are never
			// referenced by any index.
			int num12 = (num11 - num9) * (num10 - num8) * 4 * 3;
			if (num12 != this._size)
			{
				this._verts = new Vector3[num12];
				this._uvs = new Vector2[num12];
				this._size = num12;
			}
			int num16 = 0;
			int layer = 0;
			while (layer < 3)
			{
				MapData.MapTileLayer mapTileLayer = this._mapData.mTiles[layer];
				int num17 = num9;
				while (num17 < num11)
				{
					int num18 = num8;
					while (num18 < num10)
					{
						// Map rows are stored top-down, so the world row num17 is flipped; a
						// negative aioTileID means the cell is empty on this layer and gets no
						// quad.
						int num19 = mapTileLayer.tiles[this._mapData.mHeight - 1 - num17, num18].aioTileID;
						if (num19 >= 0)
						{
							int num20 = num19 % this._mapData.mAIOTileXCount;
							int num21 = num19 / this._mapData.mAIOTileXCount;
							// The atlas row is flipped because UV v grows upward.
							num21 = num15 - 1 - num21;
							// Each layer sits in its own depth plane: z 0, -200 and -400 for
							// layers 0, 1 and 2.
							this._verts[num16] = new Vector3((float)(num18 * 32), (float)(num17 * 32), (float)(-layer * 200));
							this._verts[num16 + 1] = new Vector3((float)((num18 + 1) * 32), (float)(num17 * 32), (float)(-layer * 200));
							this._verts[num16 + 2] = new Vector3((float)((num18 + 1) * 32), (float)((num17 + 1) * 32), (float)(-layer * 200));
							this._verts[num16 + 3] = new Vector3((float)(num18 * 32), (float)((num17 + 1) * 32), (float)(-layer * 200));
							// UVs are inset half a texel: u0 = (col*32 + 0.5)/W and the span is
							// 31/W. Example: with a 256-wide atlas and tile column 2, u0 = 129/512
							// and u1 = u0 + 62/512.
							float num22 = (float)(2 * num20 * 32 + 1) / (2f * (float)num13);
							float num23 = (float)(2 * num21 * 32 + 1) / (2f * (float)num14);
							float num24 = num22 + (float)(32 * 2 - 2) / (2f * (float)num13);
							float num25 = num23 + (float)(32 * 2 - 2) / (2f * (float)num14);
							this._uvs[num16] = new Vector2(num22, num23);
							this._uvs[num16 + 1] = new Vector2(num24, num23);
							this._uvs[num16 + 2] = new Vector2(num24, num25);
							this._uvs[num16 + 3] = new Vector2(num22, num25);
							num16 += 4;
						}
						num18++;
					}
					num17++;
				}
				// Stores the cumulative quad count after this layer, which reserveBuffers uses to
				// split the indices into submeshes.
				array[layer] = num16 / 4;
				layer++;
			}
			// Setting xMin or yMin on a Rect keeps the far edge fixed, so the net box reaches 128
			// px further left, 512 px further right, 256 px lower and 256 px higher than the view.
			Rect cb = rect;
			cb.xMin -= 128f;
			cb.yMin -= 256f;
			cb.width += 512f;
			cb.height += 256f;
			// Detach runs before attach so renderers for tiles that scrolled out return to the
			// pool before new ones are spawned.
			this.DetachOverBounds(cb);
			this.AttachInBounds(cb);
			// Vertices must be assigned before SetTriangles so the indices refer to valid
			// vertices; Clear drops the old ones first.
			reserveBuffers(num12, array);
			sharedMesh.Clear();
			sharedMesh.subMeshCount = 3;
			sharedMesh.vertices = this._verts;
			sharedMesh.uv = this._uvs;
			sharedMesh.SetTriangles(this._indices[0], 0);
			sharedMesh.SetTriangles(this._indices[1], 1);
			sharedMesh.SetTriangles(this._indices[2], 2);
			// Every material on the renderer is pointed at the current map's tile texture, so a
			// map change also swaps the texture.
			int num26 = 0;
			while (num26 < this._meshRenderer.materials.Length)
			{
				Material material = this._meshRenderer.materials[num26];
				material.color = Color.white;
				material.mainTexture = this._mapData.mTileSource;
				num26++;
			}
		}
	}

	/// <summary>
	/// bounds is in world pixels with y up; only whole tiles from the start cell are visited, and
	/// cells outside the map are skipped.
	/// </summary>
	private void AttachInBounds(Rect bounds)
	{
		int num = 32;
		int num2 = (int)(bounds.width / (float)num);
		int num3 = (int)(bounds.height / (float)num);
		int num4 = (int)(bounds.xMin / (float)num);
		int num5 = (int)(bounds.yMin / (float)num);
		int num6 = num5;
		while (num6 < num5 + num3 && num6 < this._mapData.mHeight)
		{
			if (num6 >= 0)
			{
				int num7 = num4;
				while (num7 < num4 + num2 && num7 < this._mapData.mWidth)
				{
					if (num7 >= 0)
					{
						ItemTile itemTile = this.itemTiles[this._mapData.mHeight - 1 - num6, num7];
						if (itemTile != null)
						{
							if (itemTile.renderer == null)
							{
								ItemTileRenderer itemTileRenderer = this.popSprite(itemTile);
								// The depth fraction grows toward the bottom of the map, for
								// example (20-1-0+0)/20 = 0.95 for row 0 of a 20-row map. This
								// orders item sprites by row inside their layer's 200-unit band: z
								// = -layer*200 - 100*fraction.
								double num8 = (double)(this._mapData.mHeight - 1 - num6 + itemTile.data.layerOffset) / (double)this._mapData.mHeight;
								// x is centred in the cell (+16) and y sits on the cell's bottom
								// edge.
								itemTileRenderer.transform.localPosition = new Vector3((float)(num7 * 32 + 16), (float)(num6 * 32), (float)(-itemTile.data.layer * 200) - (float)(100.0 * num8));
							}
						}
					}
					num7++;
				}
			}
			num6++;
		}
	}

	/// <summary>
	/// The box grows by 32 px on the left and bottom and by 64 px on the right and top relative to
	/// the attach box, so renderers just outside the attach area are not despawned and respawned as
	/// the view moves.
	/// </summary>
	private void DetachOverBounds(Rect bounds)
	{
		bounds.xMin -= 32f;
		bounds.yMin -= 32f;
		bounds.width += 64f;
		bounds.height += 64f;
		// Iterates from the end, so despawning during the loop does not shift entries not yet
		// visited.
		int num = this.itemTilePool.Count - 1;
		while (num >= 0)
		{
			Transform transform = this.itemTilePool[num];
			Rect rect = bounds;
			if (!rect.Contains(transform.position))
			{
				SpriteRenderer spriteRenderer = transform.GetComponent<SpriteRenderer>();
				// Renderers whose sprite has this particular name are left spawned even when out
				// of bounds.
				if (spriteRenderer == null || spriteRenderer.sprite == null || spriteRenderer.sprite.name != Module1.nr<string>(857209428u))
				{
					ItemTileRenderer component = transform.GetComponent<ItemTileRenderer>();
					component.itemTile.detachRenderer(this);
				}
			}
			num--;
		}
	}

	/// <summary>
	/// Returns true when the cell blocks the unit; x and y are tile indices in the same orientation
	/// as mMovables and itemTiles.
	/// </summary>
	public bool isCollideWith(MovableUnit unit, int x, int y)
	{
		if (x < 0 || x >= this._mapData.mWidth || y < 0 || y >= this._mapData.mHeight)
		{
			return true;
		}
		if (!this._mapData.mMovables[y, x])
		{
			return true;
		}
		if (!Scene_Game.Get().room.troom.enableItemTile)
		{
			return false;
		}
		// The tile indices are turned back into pixels because collideItemTile divides by 32
		// again, so this reads itemTiles[y, x].
		ItemTile itemTile = this.collideItemTile(new Vector2((float)(x * 32), (float)(y * 32)));
		if (itemTile == null)
		{
			return false;
		}
		// canWalk 2 and 4 block only human-tagged units, 3 blocks only non-human units, 0 blocks
		// everyone, and any other value lets units pass.
		if (itemTile.data.canWalk == 2)
		{
			return Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag);
		}
		if (itemTile.data.canWalk == 3)
		{
			return !Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag);
		}
		if (itemTile.data.canWalk == 4)
		{
			return Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag);
		}
		return itemTile.data.canWalk == 0;
	}

	/// <summary>
	/// Throws for an unknown resource ID before changing any state; otherwise it tears down the
	/// previous map's triggers, item tiles and map sprites and then rebuilds them from the new
	/// map's objects.
	/// </summary>
	public void load(int resourceID)
	{
		ResourceMap mapByID = ResourceManager.@get().getMapByID(resourceID);
		if (mapByID == null)
		{
			throw new UnityException(string.Format(Module1.nq<string>(700870005u), resourceID));
		}
		this.mDataID = resourceID;
		int num = 0;
		while (num < this.mapObjects.Count)
		{
			GameObject x = this.mapObjects[num];
			UnityEngine.Object.Destroy(x);
			num++;
		}
		this.mapObjects.Clear();
		Scene_Game.Get().catchSwitchPos.Clear();
		Utility.Log(string.Format(Module1.no<string>(2429051347u), mapByID.fileName));
		if (this.mapCash.ContainsKey(mapByID.fileName))
		{
			this._mapData = this.mapCash[mapByID.fileName];
		}
		else
		{
			this._mapData = new MapData(mapByID.fileName);
			// Point filtering is set only when the map is first built, since cached entries keep
			// their texture.
			this._mapData.mTileSource.filterMode = FilterMode.Point;
			this.mapCash.Add(mapByID.fileName, this._mapData);
		}
		// Reallocated for every load, so item tiles from handleTField must arrive after load or
		// they are lost.
		this.itemTiles = new ItemTile[this._mapData.mHeight, this._mapData.mWidth];
		if (this.itemTilePool != null)
		{
			this.itemTilePool.DespawnAll();
		}
		ClearSecretMarksAndGoals();
		for (int i = 0; i < this._mapData.mObjects.Count; i++)
		{
			MapData.MapObject mapObject = this._mapData.mObjects[i];
			if (mapObject.sourceType == MapData.ObjectType.GATE)
			{
				if (mapObject.eventRunType.CompareTo(MapData.EventRunType.AUTO) == 0)
				{
					GameObject gameObject = new GameObject(mapObject.name);
					gameObject.transform.SetParent(Scene_Game.Get().mapObjects.transform);
					BoxCollider2D boxCollider2D = gameObject.AddComponent<BoxCollider2D>();
					// Map object coordinates use a top-left origin with y down; this converts them
					// to the world centre with y up. Example: with a 640 px tall map, y 64 and
					// height 32 give world y 640 - 64 - 16 = 560.
					gameObject.transform.position = new Vector3(mapObject.x + mapObject.width / 2f, this.mapBounds.height - mapObject.y - mapObject.height / 2f, 0f);
					boxCollider2D.size = new Vector2(mapObject.width, mapObject.height);
					boxCollider2D.isTrigger = true;
					MapObjectTrigger mapObjectTrigger = gameObject.AddComponent<MapObjectTrigger>();
					mapObjectTrigger.mObject = mapObject;
					this.mapObjects.Add(gameObject);
					continue;
				}
				if (mapObject.name.Equals(Module1.nr<string>(787187992u)))
				{
					this.PutMapObject(new Vector2((float)mapObject.x, (float)mapObject.y), Module1.np<string>(3238003606u), Module1.no<string>(3703934932u));
					continue;
				}
			}
			else if (mapObject.name.Equals(Module1.np<string>(4148804971u)))
			{
				this.putItemTile(new Vector2((float)mapObject.x, (float)mapObject.y), 1000);
				continue;
			}
			else if (mapObject.name.StartsWith(Module1.no<string>(1821767491u)))
			{
				int num3 = 0;
				if (int.TryParse(mapObject.name.Replace(Module1.ns<string>(1161421331u), string.Empty).Replace(Module1.np<string>(1157361347u), string.Empty), out num3))
				{
					this.putItemTile(new Vector2((float)mapObject.x, (float)mapObject.y), 1000 + num3);
					continue;
				}
			}
			else if (mapObject.name.Equals(Module1.nq<string>(2461100885u)))
			{
				this.putItemTile(new Vector2((float)mapObject.x, (float)mapObject.y), 1001);
				continue;
			}
			else if (mapObject.name.StartsWith(Module1.ns<string>(1307043849u)))
			{
				this.PutMapObject(new Vector2((float)mapObject.x, (float)mapObject.y), mapObject.name.Replace(Module1.nr<string>(2827273516u), string.Empty), mapObject.selectedActionName);
				continue;
			}
			else if (mapObject.name.ToLower().StartsWith(Module1.np<string>(4023448220u)))
			{
				int num2 = 0;
				if (int.TryParse(mapObject.name.Substring(Module1.ns<string>(2107788301u).Length).Replace(Module1.np<string>(1157361347u), string.Empty), out num2))
				{
					this.putItemTile(new Vector2((float)mapObject.x, (float)mapObject.y), num2);
					continue;
				}
			}
			// Objects not consumed by the branches above fall through here, including unmatched
			// gates and name patterns whose number did not parse.
			if (Scene_Game.Get().room.mode == 3)
			{
				Vector2 center = new Vector2(mapObject.x + mapObject.width / 2f, this.mapBounds.height - mapObject.y - mapObject.height / 2f);
				if (mapObject.name == Module1.ns<string>(2253410819u))
				{
					Scene_Game.Get().catchEscapePos = center;
				}
				else if (mapObject.name == Module1.nq<string>(3440963811u))
				{
					Scene_Game.Get().catchSwitchPos.Add(center);
				}
			}
		}
		this.forceRefresh();
	}

	public void resetMapCash()
	{
		this.mapCash.Clear();
	}

	/// <summary>
	/// float.MinValue can never equal a tile-aligned origin, so the next updateTiles call is
	/// guaranteed to rebuild and re-attach.
	/// </summary>
	private void forceRefresh()
	{
		this._viewportXY = new Vector2(float.MinValue, float.MinValue);
	}

	/// <summary>
	/// Sets identity and flags, fills itemTiles from the packed bytes (skipping IDs with no
	/// resource data), then dispatches FIELD_JOINED; itemTiles must already be allocated by load.
	/// </summary>
	public void handleTField(TField tField)
	{
		this.name = tField.name;
		this.mID = tField.id;
		this.mFlags = tField.flags;
		List<Utility.TileInfo> list = Utility.parseItmeTile(tField.itemTileBytes);
		for (int i = 0; i < list.Count; i++)
		{
			Utility.TileInfo tileInfo = list[i];
			ItemTile itemTile = new ItemTile(tileInfo.tileID);
			if (itemTile.data != null)
			{
				this.itemTiles[tileInfo.y, tileInfo.x] = itemTile;
			}
		}
		GameManager.Get().dispatchEvent(new GameEvent(GameEventType.FIELD_JOINED, this, null));
	}

	public void handleFieldUpdated(TField tField)
	{
		this.mFlags = tField.flags;
	}

	/// <summary>
	/// gamePos is in pixels with y measured from the top. A negative tileID only clears the cell,
	/// and placing the same ID again is a no-op. Integer division truncates toward zero, so pixels
	/// -31..31 all land in cell 0.
	/// </summary>
	public void putItemTile(Vector2 gamePos, int tileID)
	{
		int num = (int)gamePos.x / 32;
		int num2 = (int)gamePos.y / 32;
		if (num >= 0 && num2 >= 0)
		{
			if (num < this._mapData.mWidth && num2 < this._mapData.mHeight)
			{
				ItemTile itemTile2 = this.itemTiles[num2, num];
				if (itemTile2 != null)
				{
					if (itemTile2.data.id == tileID)
					{
						return;
					}
					itemTile2.detachRenderer(this);
					this.itemTiles[num2, num] = null;
				}
				if (tileID < 0)
				{
					return;
				}
				ItemTile itemTile3 = new ItemTile(tileID);
				if (itemTile3.data == null)
				{
					Utility.Log(string.Format(Module1.nq<string>(2446432500u), tileID));
					return;
				}
				// For tiles marked onlyOne, every other cell holding the same resource data object
				// is cleared, so at most one such tile is on the map.
				if (itemTile3.data.onlyOne)
				{
					for (int k = 0; k < this._mapData.mHeight; k++)
					{
						for (int l = 0; l < this._mapData.mWidth; l++)
						{
							ItemTile itemTile4 = this.itemTiles[k, l];
							if (itemTile4 != null)
							{
								if (itemTile4.data == itemTile3.data)
								{
									itemTile4.detachRenderer(this);
									this.itemTiles[k, l] = null;
								}
							}
						}
					}
				}
				this.itemTiles[num2, num] = itemTile3;
				// No renderer is created here; the forced rebuild lets AttachInBounds spawn one if
				// the cell is in view.
				this.forceRefresh();
				return;
			}
		}
	}

	/// <summary>
	/// Returns null outside the map; gamePos follows the same pixel and top-down convention as
	/// putItemTile.
	/// </summary>
	public Terrain2D.ItemTile getItemTile(Vector2 gamePos)
	{
		int num = (int)gamePos.x / 32;
		int num2 = (int)gamePos.y / 32;
		if (num >= 0)
		{
			if (num < this._mapData.mWidth)
			{
				if (num2 >= 0)
				{
					if (num2 < this._mapData.mHeight)
					{
						return this.itemTiles[num2, num];
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Passing null clears the cell. A tile whose data ID matches the existing one is ignored and
	/// the old instance is kept. Unlike putItemTile, onlyOne is not enforced.
	/// </summary>
	public void setItemTile(Vector2 gamePos, Terrain2D.ItemTile tile)
	{
		int num = (int)gamePos.x / 32;
		int num2 = (int)gamePos.y / 32;
		if (num >= 0)
		{
			if (num < this._mapData.mWidth)
			{
				if (num2 >= 0)
				{
					if (num2 < this._mapData.mHeight)
					{
						ItemTile itemTile = this.itemTiles[num2, num];
						if (itemTile != null)
						{
							if (tile != null && itemTile.data.id == tile.data.id)
							{
								return;
							}
							itemTile.detachRenderer(this);
							this.itemTiles[num2, num] = null;
						}
						this.itemTiles[num2, num] = tile;
						this.forceRefresh();
					}
				}
			}
		}
	}

	/// <summary>
	/// Despawns every pooled renderer along with the grid; no refresh is forced, since an empty
	/// grid has nothing to attach.
	/// </summary>
	public void clearItemTiles()
	{
		this.itemTiles = new ItemTile[this._mapData.mHeight, this._mapData.mWidth];
		if (this.itemTilePool != null)
		{
			this.itemTilePool.DespawnAll();
		}
	}

	/// <summary>
	/// Returns every renderer to the pool and forces a rebuild, so the next frame respawns fresh
	/// renderers only for tiles near the view.
	/// </summary>
	public void repaintAllTiles()
	{
		for (int i = 0; i < this._mapData.mHeight; i++)
		{
			for (int j = 0; j < this._mapData.mWidth; j++)
			{
				ItemTile itemTile = this.itemTiles[i, j];
				if (itemTile != null)
				{
					itemTile.detachRenderer(this);
				}
			}
		}
		this.forceRefresh();
	}

	public void ClearSecretMarksAndGoals()
	{
		if (this._mapObjectPool != null)
		{
			// The callback stops secret marks and returns true for them; for other sprites it
			// restores a shader when it differs and returns true only for sprites with one source
			// name.
			this._mapObjectPool.DespawnAll(delegate(Transform t)
			{
				SecretPlaceMark secretPlaceMark = t.GetComponent<SecretPlaceMark>();
				if (secretPlaceMark != null)
				{
					secretPlaceMark.Stop();
					return true;
				}
				GameSprite gameSprite = t.GetComponent<GameSprite>();
				if (gameSprite.spriteRenderer != null && gameSprite.spriteRenderer.material.shader.name != Module1.ns<string>(3100595171u))
				{
					gameSprite.spriteRenderer.material.shader = Shader.Find(Module1.nq<string>(1748335838u));
				}
				return gameSprite != null && gameSprite.resourceSprite.sourceName == Module1.ns<string>(69431843u);
			});
		}
	}

	/// <summary>
	/// Same lookup as getItemTile; isCollideWith uses it with tile indices converted back to
	/// pixels.
	/// </summary>
	public ItemTile collideItemTile(Vector2 gamePos)
	{
		int num = (int)gamePos.x / 32;
		int num2 = (int)gamePos.y / 32;
		if (num >= 0)
		{
			if (num < this._mapData.mWidth)
			{
				if (num2 >= 0)
				{
					if (num2 < this._mapData.mHeight)
					{
						return this.itemTiles[num2, num];
					}
				}
			}
		}
		return null;
	}

	private void PutMapObject(Vector2 gamePos, string name, string action)
	{
		if (this._mapObjectPool == null)
		{
			// The pool is looked up lazily and cached for later calls.
			this._mapObjectPool = PoolManager.Pools[Module1.ns<string>(1525298229u)];
		}
		if (this._mapObjectPool == null)
		{
			return;
		}
		Transform transform = this._mapObjectPool.Spawn(Module1.np<string>(3639051940u));
		if (transform == null)
		{
			return;
		}
		GameSprite component = transform.GetComponent<GameSprite>();
		if (component == null)
		{
			return;
		}
		// Converts the top-down pixel position to the world centre of its cell. Example: (64, 96)
		// on a 20-row map becomes (80, 640 - 96 - 16 = 528).
		component.SetOriginPosition(new Vector2(gamePos.x + 16f, (float)(this._mapData.mHeight * 32) - gamePos.y - 16f));
		component.resourceSprite = ResourceManager.@get().getSprite(name);
		component.actionName = action;
		// For this one sprite name the code swaps the shader if needed and adds a SecretPlaceMark
		// that drives the sprite, instead of playing its animation in a loop.
		if (name.Equals(Module1.no<string>(672115185u)))
		{
			if (component.spriteRenderer != null && component.spriteRenderer.material.shader.name != Module1.no<string>(1333384614u))
			{
				component.spriteRenderer.material.shader = Shader.Find(Module1.no<string>(1333384614u));
			}
			SecretPlaceMark secretPlaceMark = component.gameObject.AddComponent<SecretPlaceMark>();
			secretPlaceMark.Initialize(component);
			secretPlaceMark.Play();
			return;
		}
		component.Play(-1);
	}

	/// <summary>
	/// Toggles only pooled objects carrying a SecretPlaceMark; other map sprites are untouched.
	/// ShowSecretPlaceMark is the mirror.
	/// </summary>
	public void HideSecretPlaceMark()
	{
		if (this._mapObjectPool != null)
		{
			int num = 0;
			while (num < this._mapObjectPool.Count)
			{
				SecretPlaceMark component = this._mapObjectPool[num].GetComponent<SecretPlaceMark>();
				if (component != null)
				{
					Utility.SetActive(component, false);
				}
				num++;
			}
		}
	}

	public void ShowSecretPlaceMark()
	{
		if (this._mapObjectPool != null)
		{
			int num = 0;
			while (num < this._mapObjectPool.Count)
			{
				SecretPlaceMark component = this._mapObjectPool[num].GetComponent<SecretPlaceMark>();
				if (component != null)
				{
					Utility.SetActive(component, true);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Searches only the trigger objects built by load and returns the first with a matching name,
	/// or null.
	/// </summary>
	public GameObject GetMapObjectByName(string name)
	{
		int num = 0;
		while (num < this.mapObjects.Count)
		{
			if (this.mapObjects[num].name == name)
			{
				return this.mapObjects[num];
			}
			num++;
		}
		return null;
	}

	public class ItemTile
	{
		public ResourceItemTile data;
		public ItemTileRenderer renderer;

		/// <summary>
		/// data is null for an unknown ID; callers that keep the tile check this first.
		/// </summary>
		public ItemTile(int dataID)
		{
			this.data = ResourceManager.@get().getItemTileByID(dataID);
		}

		public bool isEffectNow
		{
			get
			{
				return this.data.isEffectNow(Scene_Game.Get().room.roomTime);
			}
		}

		/// <summary>
		/// Returns the renderer to the pool and clears the reference, so a later AttachInBounds
		/// pass sees the tile as needing a new renderer.
		/// </summary>
		public void detachRenderer(Terrain2D terrain)
		{
			if (this.renderer != null)
			{
				terrain.itemTilePool.Despawn(this.renderer.transform, true);
				this.renderer = null;
			}
		}
	}
}
