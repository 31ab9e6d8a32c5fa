/*
 * Keeps a unit's game-space position, direction and push state, and turns them into its scene
 * Transform. Setting gamePosition snaps the value to 32-unit tiles unless free moving. It then
 * flips y against the terrain's map height, shifts the unit along its current or pushing direction
 * by moveRatio, and derives a z depth from how far down the map it is. Setting resourceUnit loads
 * a resource by id and calls the overridable hooks that subclasses fill in.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class UnitBase : MonoBehaviour, EventListener {
	protected Transform _transform;
	
	protected ObscuredInt state;
	
	protected ObscuredVector3 position;
	protected ObscuredFloat zOffset;
	
	[HideInInspector]
	public long id;
	
	protected float moveRatio = 0;
	
	[HideInInspector]
	public bool isMoving = false;
	protected bool isMovingDelay = false;
	protected bool isFreeMove = false;
	protected bool _isMe = false;
	protected bool _isDuringSideExtinguishing = false;
	
	protected ObscuredBool isPushing = false;
	protected ObscuredVector3 pushingDirection;
	protected ObscuredFloat pushSpeed;
	protected ObscuredInt pushRemain;
	
	protected ObscuredVector3 direction = Vector3.zero;
	
	[HideInInspector]
	public Vector2 moveDirection;
	
	public ObscuredVector3 movePosition;
	
	protected ResourceUnit _resourceUnit;
	
	public bool isMe {
		get {
			return this._isMe;
		}
	}
	
	public Transform transform {
		get {
			// Cached on first read; later reads skip the lookup.
			if (_transform == null) 
				CacheTransform();
			
			return _transform;
		}
	}
	
	public Vector2 gamePosition {
		get {
			return (Vector2)(Vector3)position;
		}
		
		set {
		    var terrain = Scene_Game.Get().terrain;
			
			if(isFreeMove)
				position = new Vector3(value.x, value.y, 0);
			else
				position = new Vector3((int)(value.x / 32) * 32, (int)(value.y / 32) * 32, 0);
			var pos = (Vector3)position;
			
            // return in case of null Terrain
            if (terrain == null)
			    return;
				
			float mapHeight = terrain.mapBounds.height;
			
			// Maps under one tile tall make time about 0, so depth stays near -200.
			if(mapHeight < 32)
				mapHeight = float.MaxValue;
			
			var d = isPushing ? (Vector3)pushingDirection : (Vector3)gameDirection;
			
			double time = (double)pos.y / mapHeight;
			
			if(isMoving)
			{
				// Moving down adds one tile's fraction so depth matches the tile being entered.
				if((int)d.y == 1)
					time += (32.0 / mapHeight);
			}
				
			// Adds 16 for the tile centre. For pos.y=64 and mapHeight=320, time=0.2, so z = -220 +
			// zOffset.
			transform.position = new Vector3(pos.x + 16 + moveRatio * d.x * 32, terrain.mapBounds.height - pos.y + (height / 2) - 32 - moveRatio * d.y * 32, -200 - (float)(100 * time) + (float)zOffset);
		}
	}
	
	public Vector2 gridPos {
		get {
			return new Vector2((int)(gamePosition.x / 32f), (int)(gamePosition.y / 32f));
		}
	}
	
	public Vector2 gameDirection {
		get { return (Vector2)(Vector3)direction; }
		set { direction = new Vector3(value.x, value.y, 0); }
	}
	
	public int resourceUnit {
		get {
            return _resourceUnit != null ? _resourceUnit.id : -1;
        }
		set {
			// Only an id change reloads the unit and fires handleResourceUpdated; no unit reads as
			// -1.
			if(value != resourceUnit)
			{
				_resourceUnit = ResourceManager.get().getUnitByID(value);
				handleResourceUpdated();
			}
		}
	}
	
	protected float currentTime {
		get { return Time.time; }
	}
	
	public virtual float height {
		get { return 0; }
	}
	
	public virtual Rect bounds {
		get { return new Rect(0, 0, 0, 0); }
	}
	
	protected virtual void handleStatusUpdated() {
		
	}
	
	protected virtual void handleResourceUpdated() {
		
	}
	
	public virtual void handleEvent(GameEvent e) {
	}
	
	public virtual void destroy() {
		Destroy(gameObject);
	}
	
	public void CacheTransform() {
		_transform = GetComponent<Transform>() as Transform;
	}
}
