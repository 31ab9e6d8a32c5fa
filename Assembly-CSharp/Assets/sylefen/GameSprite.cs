/*
 * Plays frame-by-frame sprite animations on either a Unity SpriteRenderer or an NGUI UI2DSprite.
 * The frames come from a map of named actions. That map is filled from a ResourceSprite, or built
 * from a UIAtlas with one single-frame action per atlas entry. Choosing an action or stopping
 * resets the play timer and raises a changed flag. Update advances the timer while playing and
 * redraws only when that flag is set or the frame index moves. Awake must run first, because it
 * caches the transform, picks the render target and records the origin that frame offsets are
 * added to.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GameSprite : UIRect
{	
	//Transform的缓存，防止反复get_transform
	private Transform _transform;
	
	//数据层的Sprite
	private	ResourceSprite _resourceSprite;
	
	//NGUI2DAtlas，用于处理资源集合内的图片
	private UIAtlas _atlas;
	
	//playing状态
	private string _actionName;
	private bool _playing;
	private bool _playOnce;
	/// <summary>
	/// Seconds spent in the current action, divided by the action's delayTime to get the frame
	/// index; MarkAsChanged sets it back to zero.
	/// </summary>
	private float _playingDelta;
	/// <summary>
	/// Asks the next Update to redraw the current frame; Update clears it.
	/// </summary>
	private bool _changed;
	
	private ResourceSprite.Action _currentAction;
	
	//"状态"的GS
	private bool _isIdle = false;
	
	private _2dxFX_ColorRGB _fxRGB;
	
	//在播放完成之后将自己移除
	public bool removeOnFinish = false;
	
	//渲染层的Sprite
	private SpriteRenderer _renderer;
	
	//Sprite本身的大小
	private int _width = -1;
	/// <summary>
	/// -1 means no size override: width and height then report the first frame's size, and Update
	/// keeps a scale of 1 on that axis.
	/// </summary>
	private int _height = -1;
	
	//播放循环的次数
	private int _loops = -1;
	
	//UI版必须
	public UI2DSprite ngui2DSprite;
	
	public UIAtlas embededAtlas;
	
	//Sprite的支点，用于场景中的锚点调整
	public Vector2 pivot = new Vector2(0.5f, 0.5f);
	
	/// <summary>
	/// Rebuilt whenever resourceSprite or atlas is assigned, so only the most recently assigned
	/// source supplies actions.
	/// </summary>
	private Dictionary<string, ResourceSprite.Action> actionMap = new Dictionary<string, ResourceSprite.Action>();
	
	//初始化的状态
	public string initActionName;
	
	private int _renderQueue = -1;
	
	/// <summary>
	/// Base for each shot's offset, so offsets are never added on top of each other; Awake keeps a
	/// nonzero value set earlier and otherwise takes the transform's local position.
	/// </summary>
	private Vector3 _originPos = Vector3.zero;
	
	//为缩放
	private bool _isFixedScale;

	private Vector2 _fixedScale;

	public _2dxFX_ColorRGB fxRGB
	{
		get
		{
			if(_fxRGB == null)
			{
				_fxRGB = GetComponent<_2dxFX_ColorRGB>();
			}
			return _fxRGB;
		}
	}
	
	//从NGUI的套系抄来的方法
	public Rect bounds { get { return new Rect(0f, 0f, (float)width, (float)height); } }
	
	public Color color
	{
	    get { return _renderer != null ? _renderer.color : ngui2DSprite.color; }
	    set { if(_renderer != null) _renderer.color = value; else ngui2DSprite.color = value; }
	}
	
	public Sprite sprite
	{
	    get { return _renderer.sprite; }
	}
	
	public int renderQueue
	{
		get
		{
			return _renderQueue;
		}
		set
		{
			_renderQueue = value;
			if(_renderer != null) _renderer.material.renderQueue = _renderQueue;
		}
	}
	
	public SpriteRenderer spriteRenderer
	{
		get
		{
			return _renderer;
		}
	}
	
	public ResourceSprite resourceSprite
	{
		get
		{
			return _resourceSprite;
		}
		set
		{
			// Assigning the same object does nothing; a different one clears the atlas and the
			// map, copies the actions, and selects the first key in the dictionary's enumeration
			// order.
			if(_resourceSprite != value)
	 		{
				_atlas = null;
				_actionName = null;
				_resourceSprite = value;
				_currentAction = null;
				
				actionMap.Clear();
				if(value != null)
				{
					foreach(var actionEnum in value.actions)
					{
						actionMap[actionEnum.Key] = actionEnum.Value;
					}
				}
				
				if(actionMap.Count != 0)
				{
					// _actionName was set to null above, so this assignment always gets past the
					// setter's inequality check and marks the sprite changed.
					actionName = actionMap.Keys.First();
				}
			}
		}
	}
	
	public UIAtlas atlas
	{
		set
		{
			if(_atlas != value)
			{
				_atlas = value;
				_resourceSprite = null;
				_actionName = null;
				_currentAction = null;
			    actionMap.Clear();
				
				if (value != null)
				{
			    	for (int i = 0; i < value.spriteList.Count; i ++)
					{
			        	var cp = value.spriteList[i];
						var tempAction = new ResourceSprite.Action();
						actionMap[cp.name] = tempAction;
						// Reuses the Sprite stored on the atlas entry, so each region's Sprite is
						// created once and shared by every GameSprite using that atlas.
						if(cp.cachedSprite != null)
						{
							tempAction.shots.Add(new ResourceSprite.Shot(new Rect((float)cp.x, (float)cp.y, (float)cp.width, (float)cp.height), cp.cachedSprite, 0.1f, false, false, 0f, 0f));
						}
						else
						{
							// Atlas y counts from the top, but Sprite.Create counts from the
							// bottom: in a 512-high texture, an entry at y=10 with height 32
							// starts at 512-10-32=470. With 1 pixel per unit, the bounds equal the
							// pixel size.
							var sp = Sprite.Create(value.texture as Texture2D, new Rect((float)cp.x, value.texture.height - (float)cp.y - cp.height, (float)cp.width, (float)cp.height), pivot, 1f, 0, SpriteMeshType.FullRect);
			        		tempAction.shots.Add(new ResourceSprite.Shot(new Rect((float)cp.x, (float)cp.y, (float)cp.width, (float)cp.height), sp, 0.1f, false, false, 0f, 0f));
							cp.cachedSprite = sp;
						}
					}
					if(actionMap.Count != 0) actionName = actionMap.Keys.First();
	            }
			}
		}
	}
	
	public string actionName
	{
		get
		{
			return _actionName;
		}
		set
		{
			if(_actionName != value)
			{
				_actionName = value;
				_currentAction = null;
				if(value != null) actionMap.TryGetValue(value, out _currentAction);
				// Any action whose name starts with "IDLE" counts as idle.
				_isIdle = _actionName != null && _actionName.StartsWith("IDLE");
				MarkAsChanged();
			}
		}
	}
	
	public bool isIdle
	{
		get
		{
			return _isIdle;
		}
	}
	
	//获取Sprite的大小
	public int width
	{
		get
		{
			if(_width == -1)
			{
				// Returns 0 when no action or frame is selected; otherwise returns the first
				// shot's bounds size, truncated to an integer.
				if(_currentAction == null || _currentAction.shots.Count == 0) return 0;
				var tempSize = _currentAction.shots[0].sprite.bounds.size;
				return (int)tempSize.x;
			}
			return _width;
		}
		set
		{
			_width = value;
		}
	}
	
	public int height
	{
		get
		{
			if(_height == -1)
			{
				if(_currentAction == null || _currentAction.shots.Count == 0) return 0;
				var tempSize = _currentAction.shots[0].sprite.bounds.size;
				return (int)tempSize.y;
			}
			return _height;
		}
		set
		{
			_height = value;
		}
	}
	
	//是否在播放
	public bool playing
	{
		get
		{
			return _playing;
		}
	}
	
	//是否只播放一次
	public bool playOnce
	{
		get
		{
			return _playOnce;
		}
		set
		{
			_playOnce = value;
		}
	}
	
	private void MarkAsChanged()
	{
		_playingDelta = 0;
		_changed = true;
	}
	
	//播放
	public void Play(int loops = -1)
	{
		// Zero or a negative count plays without end; a positive count is decremented each time
		// the last frame is drawn. The timer is not reset here.
		_loops = loops;
		_playing = true;
	}
	
	//停止
	public void Stop()
	{
		if(_playing)
		{
			_playing = false;
			_playingDelta = 0;
			_playOnce = false;
			MarkAsChanged();
			// Destroys the whole GameObject, not only this component.
			if(removeOnFinish) Destroy(gameObject);
		}
	}
	
	public void Awake()
	{
		_transform = _transform ?? GetComponent<Transform>();
		if(ngui2DSprite == null) ngui2DSprite = GetComponent<UI2DSprite>();
		if(ngui2DSprite == null)
		{
			var renderer = gameObject.GetComponent<SpriteRenderer>();
			if(renderer == null) _renderer = gameObject.AddComponent<SpriteRenderer>();
			else _renderer = renderer;
		}
		
		if(_renderQueue != -1) _renderer.material.renderQueue = _renderQueue;
		
		// The atlas is applied first and selects its first entry, then initActionName replaces
		// that choice; a null initActionName leaves no action selected.
		atlas = embededAtlas;
		actionName = initActionName;
		
		_originPos = _originPos == Vector3.zero ? _transform.localPosition : _originPos;
	}
	
	//重设Sprite的大小，等下一轮的update
	public void MakePixelPerfect()
	{
		// Clears both overrides, so the size falls back to the sprite's and the next redraw sets
		// the scale back to 1; it does not mark the sprite changed.
		_width = _height = -1;
	}
	
	//更新Sprite的内容
	public void Update()
	{
		if(playing && _currentAction != null && _currentAction.shots.Count > 1)
		{
			// Compares the frame index before and after this tick: with delayTime 0.1 and 4 shots,
			// going from 0.38 to 0.41 s moves index 3 to 0 and forces a redraw.
			var lastIndex = (int)(_playingDelta/_currentAction.delayTime) % _currentAction.shots.Count;
			_playingDelta += Time.deltaTime;
			var nextIndex = (int)(_playingDelta/_currentAction.delayTime) % _currentAction.shots.Count;
				
			if(lastIndex != nextIndex)
			{
				_changed = true;
			}
		}
		
		if(!_changed) return;
		
		_changed = false;
		
		if(_currentAction == null || _currentAction.shots.Count == 0)
		{
			if(_renderer != null) _renderer.sprite = null;
			else if(ngui2DSprite != null) ngui2DSprite.sprite2D = null;
			return;
		}
		
		var frameIndex = 0;
		if(playing)
		{
			frameIndex = (int)(_playingDelta/_currentAction.delayTime) % _currentAction.shots.Count;
			// With Play(2) and 3 frames, the second time frame 2 is reached Stop runs. Frame 2 is
			// still drawn below, and Stop's changed flag makes the next Update draw frame 0.
			if(_currentAction.shots.Count != 1 && _loops > 0 && frameIndex == _currentAction.shots.Count - 1)
			{
				_loops = _loops - 1;
				if(_loops == 0) Stop();
			}
		}
			
		var shot = _currentAction.shots[frameIndex];
		var sprite = shot.sprite;
		
		if(_renderer != null)
		{
			_renderer.sprite = sprite;
			
			// Stretches the sprite to the override size: width 64 on a sprite 32 units wide gives
			// an x scale of 2.
			if(!_isFixedScale) _transform.localScale = new Vector2(_width >= 0 ? _width/sprite.bounds.size.x : 1, _height >= 0 ? _height/sprite.bounds.size.y : 1);
		}
		else if(ngui2DSprite != null)
		{
			ngui2DSprite.sprite2D = sprite;
			ngui2DSprite.width = (int)sprite.textureRect.size.x;
			ngui2DSprite.height = (int)sprite.textureRect.size.y;
		}
		
		// Flips by changing the sign of the scale and keeps its magnitude, so a fixed scale is
		// also flipped.
		_transform.localScale = new Vector2(Mathf.Abs(_transform.localScale.x) * (shot.xFlip ? -1 : 1), Mathf.Abs(_transform.localScale.y) * (shot.yFlip ? -1 : 1));

	    _transform.localPosition = _originPos + new Vector3(shot.xOffset, shot.yOffset, 0);
	}
	
	
	public override float alpha
	{
		get
		{
			return color.a;
		}
		set
		{
			var temp = color;
			temp.a = value;
			color = temp;
		}
	}
	
	public override float CalculateFinalAlpha(int frameID)
	{
		// frameID is not used; the result is only this sprite's own color alpha.
		return color.a;
	}
	
	public override Vector3[] localCorners { get { return null; } }
	public override Vector3[] worldCorners { get { return null; } }
	
	protected override void OnAnchor(){}
	
	protected override void OnStart(){}

	/// <summary>
	/// Stops Update from resizing to width and height, although shot flips still change the sign of
	/// the scale.
	/// </summary>
	public void SetFixedScale(bool set, Vector2 scale = default(Vector2))
	{
		_isFixedScale = set;
		_fixedScale = scale;
		_transform.localScale = scale;
	}
	
	/// <summary>
	/// A null name throws, because Dictionary keys cannot be null.
	/// </summary>
	public bool HasAction(string actionName)
	{
		return actionMap.ContainsKey(actionName);
	}

	public ResourceSprite.Shadow GetShadow()
	{
		return _currentAction == null ? null : _currentAction.shadow;
	}
	
	public void SetOriginPosition(Vector3 pos)
	{
		_originPos = pos;
	}
}
