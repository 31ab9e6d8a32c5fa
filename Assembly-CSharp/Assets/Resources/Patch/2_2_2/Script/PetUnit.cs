/*
 * Drives a pet that follows its owner's unit. Update calls UpdateState and then HandleState each
 * frame. UpdateState picks petState from the owner's lastPetFeedAt and lastMoveTime and from
 * _showEmotionAt, and HandleState then steps the pet toward the owner or shows the hungry button.
 * ShowEmotion puts the pet into Motion and stamps _showEmotionAt, and UpdateState returns it to
 * Tracking afterwards. For the local player's pet, a radial menu sends emotion packets, while
 * SendFeedRequest and Feed restart the hunger timer. Chest triggers switch the pet to its
 * transparent sprite. Update dereferences master, so master must be assigned before the first
 * frame.
 */
using UnityEngine;
using System.Collections;
using sylefen;
using UnityEngine.UI;
using DG.Tweening;
using Skill = ResourceSkill;

public class PetUnit : MovableUnit
{
	#region // Constant
	/// <summary>
	/// Seconds since master.lastPetFeedAt before the local player's pet turns Hungry; for example,
	/// fed at Time.time 100, it is hungry once Time.time passes 400.
	/// </summary>
	private const float HUNGRY_TIME = 300f;
	/// <summary>
	/// Seconds a Motion state lasts after ShowEmotion before UpdateState switches back to Tracking.
	/// </summary>
	private const float MOTION_TIME = 2.4f;
	/// <summary>
	/// Idle threshold: once the owner has not moved, not fed the pet and the pet has not emoted for
	/// more than 60 seconds each, the pet shows its closeness emotion, which restarts this wait.
	/// </summary>
	private const float WAIT_ACTION_TIME = 60f;

	public const string PET_ACTION_HAPPY = "happy";
	public const string PET_ACTION_SAD = "sad";
	public const string PET_ACTION_EXCITED = "excited";
	public const string PET_ACTION_LOVE = "love";
	public const string PET_ACTION_HELLO = "hello";
	public const string PET_ACTION_QUESTION = "question";
	public const string PET_ACTION_HUNGRY = "hungry";
	#endregion

	#region // Attributes
	[HideInInspector]
	public TPet petInfo;

    [HideInInspector]
	public int closenessLevel;

	[HideInInspector]
	public PlayerUnit master;

	/// <summary>
	/// HandleState only acts on Tracking and Hungry; in Motion and RandomWalk the pet is not moved.
	/// </summary>
	public enum PetState
	{
		Tracking,
		Motion,
		Hungry,
		RandomWalk
	}
	[HideInInspector]
	public PetState petState;

	/// <summary>
	/// Time.time of the last ShowEmotion; it both ends Motion after MOTION_TIME and spaces idle
	/// emotions by WAIT_ACTION_TIME.
	/// </summary>
	private float _showEmotionAt;

	#endregion

	#region // PetUI Attributes
	[SerializeField]
	private GameObject food;

	[SerializeField]
	private GameObject _petUI;

	[SerializeField]
	private GameObject _uiBtnBackground;

	[SerializeField]
	private GameObject[] _uiBtns;

	[SerializeField]
	private GameObject _hungryBtn;

	/// <summary>
	/// True while PostOpenPetUI is animating; OnOffPetUI and OpenPetUI return early while it is
	/// set, so the coroutine cannot start twice.
	/// </summary>
	private bool _isUIOpening = false;

    /// <summary>
    /// Numbering starts at 1 so that the ints passed to ShowEmotion cast straight to these values.
    /// </summary>
    public enum PetEmotion
	{
		Happy = 1,
		Sad,
		Excited,
		Love,
		Hello,
		Question
	}
	#endregion

	#region // PetUI Properties
	public bool isMyPet
	{
		get { return master.isMe; }
	}
	#endregion

	#region // Public Methods
	#region ## UI
	/// <summary>
	/// The added Canvas with overrideSorting and sortingOrder 1 sorts the pet menu on its own, and
	/// the GraphicRaycaster lets its Buttons receive clicks. The name label and chat balloon are
	/// moved down 7 units.
	/// </summary>
	public void Start()
	{
		Canvas canvas = _petUI.AddComponent<Canvas>();
		canvas.overrideSorting = true;
		canvas.sortingOrder = 1;
		_petUI.AddComponent<GraphicRaycaster>();

		Transform rectName = _nameLabel.transform;
		rectName.localPosition = rectName.localPosition- new Vector3(0, 7, 0);

		_chatBalloonCanvas.transform.localPosition -= new Vector3(0, 7, 0);
	}

	/// <summary>
	/// Summon and unsummon play the same skill effect; only summon also shows the closeness
	/// emotion, which puts the pet into Motion.
	/// </summary>
	public void ShowSummonEffect()
	{
		Scene_Game scene = Scene_Game.Get();
		Skill skill = ResourceManager.get().getSkillByID(850);

		scene.ShowEffect(skill, this);

		this.ShowEmotionAccordingCloseness();
	}

	public void ShowUnSummonEffect()
	{
		Scene_Game scene = Scene_Game.Get();
		Skill skill = ResourceManager.get().getSkillByID(850);

		scene.ShowEffect(skill, this);
	}

	/// <summary>
	/// Builds a local TUnit with id -1 that copies the owner's moveSpeed, so the pet keeps pace.
	/// The pet starts 32 units behind the owner: an owner at (100,100) facing (1,0) places it at
	/// (68,100).
	/// </summary>
	public void InitPetInfo(TUnit masterUnitInfo)
	{
		this.petInfo = masterUnitInfo.pet;

		this.id = -1;

		TUnit petUnitInfo = new TUnit();

		petUnitInfo.id = -1;
		petUnitInfo.moveSpeed = masterUnitInfo.moveSpeed;
		petUnitInfo.name = this.petInfo.name;
		petUnitInfo.type = 1;
		petUnitInfo.maxHP = 100;
		petUnitInfo.@base = new TUnitBase();
		petUnitInfo.@base.chatBalloon = -1;
		this.unitInfo = petUnitInfo;

		this.closenessLevel = this.petInfo.closenessLevel;

		// With an empty pet name the label and emblems are left as they were.
		if (string.IsNullOrEmpty(this.petInfo.name) == false)
		{
			this.name = this.petInfo.name;

			Color nameLableColor = Color.white;
			_emblem.gameObject.SetActive(false);
			Utility.SetActive(_nameEmblem.gameObject, false);

			_nameLabel.text = Utility.NickColor(this.petInfo.name, this.petInfo.nameColor);
			_nameLabel.color = nameLableColor;
		}

		this.resourceUnit = this.petInfo.unitID;
		this.gamePosition = Utility.ToVector2(masterUnitInfo.position) -
			Utility.ToVector2(masterUnitInfo.direction) * 32f;
		this.gameDirection = Utility.ToVector2(masterUnitInfo.direction);

		Color spriteColor = _sprite.color;
		spriteColor.a = 1.0f;
		_iceObject.SetActive(false);
		UpdateRenderQueue();
		_sprite.color = spriteColor;

		if (_transparentSprite != null && _transparentSprite.spriteRenderer != null)
		{
			_transparentSprite.color = new Color(1f, 1f, 1f, TRANSPARENT_ALPHA);
			_transparentSprite.spriteRenderer.sortingLayerName = "GameObject";
		}

		// Only the local player's pet keeps its see-through sprite, so for other pets
		// SetTransparent leaves no visible sprite from this code.
		if (this.isMyPet == false)
		{
			Utility.SetActive(_transparentSprite, false);
		}

		// Keeps the hungry button 20 units above the name label's current position.
		_hungryBtn.transform.localPosition = new Vector3(0, _nameLabel.transform.localPosition.y + 20);

		this.updateLayout(false, false);
	}
	#endregion

	#region ## MovableUnit
	/// <summary>
	/// Every overlapping collider is recorded once, even while GameManager is locked; only a chest
	/// trigger, outside the lock, makes the pet transparent.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D c)
	{
		if (_colliders.Contains(c) == false)
		{
			_colliders.Add(c);
		}

		MapObjectTrigger trigger = c.GetComponent<MapObjectTrigger>();
		if (trigger != null)
		{
			if (GameManager.Get().isLocked)
			{
				return;
			}

			MapData.MapObject mo = trigger.mObject;
			if (mo.name.Equals(Constant.CHEST_TRIGGER_NAME) == false)
			{
				return;
			}

			this.SetTransparent(true);
		}

	}

	/// <summary>
	/// Scans the remaining colliders backwards so that RemoveAt on destroyed (null) entries does
	/// not skip items. The pet stays transparent while any recorded chest trigger still overlaps,
	/// for example when leaving one of two adjacent chests.
	/// </summary>
	public void OnTriggerExit2D(Collider2D c)
	{
		_colliders.Remove(c);
		if (this.isTransparent == true)
		{
			bool transparent = false;
			if (this._transparentSprite != null)
			{
				this._transparentSprite.Stop();
			}

			for (int i = _colliders.Count - 1; i >= 0; --i)
			{
				Collider2D tc = _colliders[i];
				if (tc == null)
				{
					_colliders.RemoveAt(i);
					continue;
				}

				MapObjectTrigger trigger = tc.GetComponent<MapObjectTrigger>();
				if (trigger == null)
				{
					continue;
				}

				MapData.MapObject mo = trigger.mObject;
				if (mo.name.Equals(Constant.CHEST_TRIGGER_NAME))
				{
					transparent = true;
					break;
				}
			}

			if (transparent == false)
			{
				this.SetTransparent(false);
			}
		}
	}

	/// <summary>
	/// For the local pet, both sprites get the transparent sprite's current action written back
	/// after an empty value, so the assignment is always a change of value.
	/// </summary>
	public void SetTransparent(bool set)
	{
		Utility.SetActive(this._sprite, !set);
		this._isTransparent = set;

		this.updateLayout(false, false);
		if (this.isMyPet == true && this._transparentSprite != null)
		{
			string spriteAction = this._transparentSprite.actionName;
			this._transparentSprite.actionName = this._sprite.actionName = string.Empty;
			this._transparentSprite.actionName = this._sprite.actionName = spriteAction;
		}
	}
	#endregion

	#region ## Update
	/// <summary>
	/// State is updated before it is handled, so a change takes effect in the same frame. A left
	/// click on the local pet's screen that lands on no UI object closes the menu.
	/// </summary>
	public virtual void Update()
	{
		base.Update();

		this.UpdateState();
		this.HandleState();

		if (this.isMyPet == false)
		{
			return;
		}

		if (Input.GetMouseButtonDown(0) == false)
		{
			return;
		}

		if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
		{
			return;
		}

		this.OnClosePetUI();
	}
	#endregion
	#endregion

	#region // Private Methods
	/// <summary>
	/// Hunger is checked first and returns early, so a hungry pet never emotes from idleness. Only
	/// the local player's pet can get hungry, and hunger closes an open menu.
	/// </summary>
	private void UpdateState()
	{
		if (this.master.isMe == true && Time.time - this.master.lastPetFeedAt > PetUnit.HUNGRY_TIME)
		{
			this.petState = PetUnit.PetState.Hungry;
			this.food.SetActive(true);
			if (Utility.IsActive(_uiBtnBackground))
			{
				this.OnClosePetUI();
			}
			return;
		}

		if (Time.time - this.master.lastMoveTime > PetUnit.WAIT_ACTION_TIME
			&& Time.time - this.master.lastPetFeedAt > PetUnit.WAIT_ACTION_TIME
			&& Time.time - this._showEmotionAt > PetUnit.WAIT_ACTION_TIME)
		{
			this.ShowEmotionAccordingCloseness();
			return;
		}

		if (this.petState == PetState.Motion)
		{
			if (Time.time - this._showEmotionAt > PetUnit.MOTION_TIME)
			{
				this.petState = PetUnit.PetState.Tracking;
				return;
			}
		}

		// If the owner moves more than 64 units away during Motion, the emotion is cut short with
		// an empty Emoticon call and tracking resumes.
		int distance = Mathf.RoundToInt(Vector2.Distance(this.master.gamePosition, this.gamePosition));
		if (this.petState == PetState.Motion && distance > 64)
		{
			this.Emoticon("", 3);
			this.petState = PetUnit.PetState.Tracking;
		}
	}

	private void HandleState()
	{
		// The button is hidden every frame and shown again only while the pet is hungry and
		// standing still.
		this.ShowHungryButton(false);

		switch (petState)
		{
			case PetState.Tracking:
				this.TrackMaster();
				break;
			case PetState.Motion:
				break;
			case PetState.Hungry:
				this.TrackMaster();
				if (this.isMoving == false)
				{
					this.SetSpriteAction("");
					this.ShowHungryButton(true);
				}
				break;
			case PetState.RandomWalk:
				break;
		}
	}

	private void TrackMaster()
	{
		int distance = Mathf.RoundToInt(Vector2.Distance(master.gamePosition, this.gamePosition));
		// The target is 32 units behind the owner along the owner's facing, the same spot
		// InitPetInfo starts from.
		Vector2 target = master.gamePosition - master.gameDirection * 32f;

		Vector2 direction = new Vector2(
			Mathf.RoundToInt(target.x - this.gamePosition.x),
			Mathf.RoundToInt(target.y - this.gamePosition.y));

		// Beyond 256 units the pet jumps onto the owner; distance and direction were measured
		// before the jump, so the rest of this call uses the old values.
		if (distance > 256)
		{
			this.gamePosition = master.gamePosition;
		}

		if (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) == 0 && this.isMoving == false)
		{
			this.StareMaster();
			return;
		}

		// The pet moves when the rounded distance is above sqrt(5)*32/2 ≈ 35.8, or when it sits
		// exactly on the owner. It steps one axis at a time, dominant axis first, and tries the
		// other axis if go returns false; for example, direction (-40,10) tries (-1,0) and then
		// (0,1). A zero component counts as -1.
		if (distance > Mathf.Sqrt(5f) * 32f / 2f || distance == 0)
		{
			bool horizontal = Mathf.Abs(direction.x) >= Mathf.Abs(direction.y);
			int dX = (direction.x > 0) ? 1 : -1;
			int dY = (direction.y > 0) ? 1 : -1;

			if (horizontal)
			{
				if (go(new Vector2(dX, 0)) == false) go(new Vector2(0, dY));
			}
			else
			{
				if (go(new Vector2(0, dY)) == false) go(new Vector2(dX, 0));
			}
			return;
		}

		// Within range, the pet copies the owner's facing once the owner has stopped (local pet)
		// or has not moved for 0.35 seconds.
		if ((this.isMyPet && master.isMoving == false) || Time.time - master.lastMoveTime > 0.35f)
		{
			this.gameDirection = master.gameDirection;
		}
	}

	private void ShowHungryButton(bool show)
	{
		_hungryBtn.SetActive(show);
	}

	/// <summary>
	/// Faces the owner along the larger axis of the offset; a tie picks horizontal.
	/// </summary>
	private void StareMaster()
	{
		Vector2 direction = master.gamePosition - gamePosition;
		if (Mathf.Abs(direction.x) >= Mathf.Abs(direction.y))
		{
			this.gameDirection = new Vector2((direction.x > 0) ? 1 : -1, 0);
		}
		else
		{
			this.gameDirection = new Vector2(0, (direction.y > 0) ? 1 : -1);
		}
	}
	#endregion

	#region // PetUI Methods
	/// <summary>
	/// Toggles the menu, but ignores clicks while UICamera reports a hovered object or while the
	/// open animation runs.
	/// </summary>
	public void OnOffPetUI()
	{
		if (UICamera.hoveredObject != null)
		{
			return;
		}

		if(_isUIOpening)
		{
			return;
		}

		if (Utility.IsActive(_uiBtnBackground))
		{
			OnClosePetUI();
		}
		else
		{
			this.OpenPetUI();
		}
	}

	public void OpenPetUI()
	{
		// Only the local player's pet, in Tracking, can open the menu; a hungry pet or one in
		// Motion cannot.
		if (this.master.isMe == false || this.petState != PetUnit.PetState.Tracking)
		{
			return;
		}

		if (Utility.IsActive(_uiBtnBackground))
		{
			return;
		}

		if (_isUIOpening)
		{
			return;
		}

		StartCoroutine(PostOpenPetUI());
	}

	/// <summary>
	/// The menu swings from 150 degrees to 0 in 0.5 seconds. Then each button grows from zero scale
	/// while moving from the centre to its authored localPosition (held in the variable named
	/// scale). The buttons become interactive as soon as these tweens start.
	/// </summary>
	IEnumerator PostOpenPetUI()
	{
		int i = 0;

		_isUIOpening = true;
		_uiBtnBackground.SetActive(true);
		SetPetUIInteractive(false);
		_petUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 150));
		_petUI.transform.DORotateQuaternion(Quaternion.Euler(new Vector3(0, 0, 0)), 0.5f);

		yield return new WaitForSeconds(0.5f);
		for (i = 0; i < _uiBtns.Length; ++i)
		{
			GameObject btn = _uiBtns[i];
			Vector3 scale = btn.transform.localPosition;
			btn.transform.localScale = Vector3.zero;
			btn.transform.localPosition = Vector3.zero;
			btn.SetActive(true);

			btn.transform.DOScale(1.0f, 0.5f);
			btn.transform.DOLocalMove(scale, 0.5f);
		}

		_isUIOpening = false;
		SetPetUIInteractive(true);
	}

	private void SetPetUIInteractive(bool val)
	{
		int i;
		for (i = 0; i < _uiBtns.Length; ++i)
		{
			_uiBtns[i].GetComponent<Button>().interactable = val;
		}
	}

	/// <summary>
	/// Only sends the request with the emotion as param1; nothing here plays the emotion locally.
	/// </summary>
	private void SendEmotionRequest(PetEmotion petEmotion)
	{
		sylefen.Packet packet = new sylefen.Packet();
		packet.type = sylefen.Packet.Type.PET_REQUEST;
				
		PetRequest request = new PetRequest();
		request.type = (int)PetRequest.Type.EMOTION;
		request.param1 = (int) petEmotion;
		Utility.AppendValue(packet, request);

		ClientManager.SendPacket(packet, true);
	}

	/// <summary>
	/// Maps closeness levels 0 to 5 to emotion ids; level 3, for example, shows 1 (Happy). Any
	/// other level shows nothing.
	/// </summary>
	private void ShowEmotionAccordingCloseness()
	{
		switch (closenessLevel)
		{
			case 0:
				this.ShowEmotion(2);
				break;
			case 1:
				this.ShowEmotion(6);
				break;
			case 2:
				this.ShowEmotion(5);
				break;
			case 3:
				this.ShowEmotion(1);
				break;
			case 4:
				this.ShowEmotion(3);
				break;
			case 5:
				this.ShowEmotion(4);
				break;
		}

	}

	/// <summary>
	/// Every call enters Motion and stamps the time, even for an id that matches no case. A
	/// non-null dialog is also spoken through Say.
	/// </summary>
	public void ShowEmotion(int action, string dialog = null)
	{
		this.petState = PetUnit.PetState.Motion;
		this._showEmotionAt = Time.time;

		PetEmotion emotion = (PetEmotion)action;
		switch (emotion)
		{
			case PetEmotion.Happy:
				this.SetSpriteAction("happy");
				break;
			case PetEmotion.Sad:
				this.SetSpriteAction("sad");
				this.Emoticon("", 3);
				break;
			case PetEmotion.Excited:
				this.SetSpriteAction("excited");
				this.Emoticon("", 3);
				break;
			case PetEmotion.Love:
				this.SetSpriteAction("dead");
				this.Emoticon("Emoticon_Pet_Love", 3);
				break;
			case PetEmotion.Hello:
				this.SetSpriteAction("attack_up");
				break;
			case PetEmotion.Question:
				this.SetSpriteAction("paralysis");
				this.Emoticon("", 3);
				break;
		}

		if (dialog != null)
		{
			this.Say(dialog);
        }
    }

	public void OnHello()
	{
		SendEmotionRequest(PetEmotion.Hello);
		OnClosePetUI();
	}

	public void OnCompliment()
	{
		SendEmotionRequest(PetEmotion.Happy);
		OnClosePetUI();
	}

	public void OnScold()
	{
		SendEmotionRequest(PetEmotion.Sad);
		OnClosePetUI();
	}

	public void OnPlayWith()
	{
		SendEmotionRequest(PetEmotion.Excited);
		OnClosePetUI();
	}

	public void OnSayLove()
	{
		SendEmotionRequest(PetEmotion.Love);

		OnClosePetUI();
	}

	/// <summary>
	/// Hides the menu and its buttons without resetting their positions or scale.
	/// </summary>
	public void OnClosePetUI()
	{
		_uiBtnBackground.SetActive(false);

		for (int i = 0; i < _uiBtns.Length; ++i)
		{
			GameObject btn = _uiBtns[i];
			btn.SetActive(false);
		}
	}

	/// <summary>
	/// Only sends the feed request; Feed applies the local effects.
	/// </summary>
	public void SendFeedRequest()
	{
		sylefen.Packet packet = new sylefen.Packet();
		packet.type = sylefen.Packet.Type.PET_REQUEST;

		PetRequest request = new PetRequest();
		request.type = (int)PetRequest.Type.FEED;
		Utility.AppendValue(packet, request);

		ClientManager.SendPacket(packet, true);
	}

	public void Feed()
	{
		// The upper bound of Random.Range for ints is exclusive, so feeling is 0 or 1 and Love or
		// Excited is equally likely.
		int feeling = UnityEngine.Random.Range(0, 2);

		if (feeling == 1)
		{
			this.ShowEmotion(3);
		}
		else if (feeling == 0)
		{
			this.ShowEmotion(4);
		}

		this.food.SetActive(false);
		// This overrides the Motion state that ShowEmotion just set, so the pet keeps tracking.
		// Resetting lastPetFeedAt restarts the HUNGRY_TIME countdown.
		this.petState = PetUnit.PetState.Tracking;
		this.master.lastPetFeedAt = Time.time;
	}
	#endregion
}
