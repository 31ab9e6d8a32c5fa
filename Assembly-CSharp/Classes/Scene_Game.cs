/*
 * Runs part of the in-game scene. It sets the size and position of the player's sight circle,
 * stores camera zoom and walk requests as rates and flags, keeps heart effects for paired units,
 * and answers skill-type queries by slot index. Awake sets a static singleton that OnDestroy
 * clears, so other code reaches the scene through Get. Awake first sends the game to another level
 * if the login result is missing or failed. Start then fetches the named object pools that later
 * code, such as UpdateCoupleEffect, spawns from.
 */
using System;
using PathologicalGames;
using TapjoyUnity;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    private bool PlayerHasZombie(PlayerUnit player)
    {
		for (int i = 0; i < this.units.Count; i++)
		{
			MovableUnit movableUnit = this.units[i];
			if (movableUnit == null)
			{
				continue;
			}
			if (Constants.EnemyTag.IsHuman(movableUnit.unitInfo.enemyTag))
			{
				continue;
			}
			// Units whose flag has the bit with value 8 set are skipped, along with empty slots
			// and human-tagged units.
			if ((movableUnit.unitInfo.flag & 8) != 0)
			{
				continue;
			}
			Vector3 vector = player.transform.position - movableUnit.transform.position;
			// Dropping z makes the distance count only the XY plane.
			vector.z = 0f;
			// 422500 is 650 squared, a loose early bound, but only the magnitude test decides. An
			// offset of (120, 160) has magnitude exactly 200, so it does not count.
			if (vector.sqrMagnitude < 422500f && vector.magnitude < 200f)
			{
				return true;
			}
		}
		return false;
    }

    private void updateCircleMask()
    {
		// Later checks overwrite earlier ones, so the last matching rule wins. The buff 17 check
		// near the end overrides every mode rule, including the -1 settings.
		Room room = this.room;
        float range = -1f;
        CircleMask.Type type = CircleMask.Type.NORMAL;
        if (!Constants.EnemyTag.IsHuman(this.player.unitInfo.flag))
        {
			// A non-human player gets -1 unless buff 13 is active, in which case the range is
			// 0.16.
			range = ((!this.player.hasBuff(13)) ? -1f : 0.16f);
        }
        else if (this.zombieLight)
        {
			range = 0.005f;
        }
        else if (!this.player.hasBuff(13))
        {
			range = 0.5f;
        }
        else
        {
			range = 0.8f;
        }
        if (room.mode == 6 || room.mode == 23)
        {
            range = -1f;
        }
        if (room.mode == 22 || room.mode == 29 || room.mode == 25)
        {
            range = ((!Constants.Defense2Map.IsEp3(this.terrain.dataID)) ? 0.8f : -1f);
        }
        if (room.mode == 36 && Constants.EnemyTag.IsHuman(this.player.unitInfo.flag))
        {
            range = 0.8f;
        }
        if (room.mode == 10 && Constants.EnemyTag.IsHuman(this.player.unitInfo.flag) && room.state == 3)
        {
            type = CircleMask.Type.LIMTED_VIEW;
        }
        if (room.mode == 13 && Constants.EnemyTag.IsHuman(this.player.unitInfo.flag))
        {
            // A customHumanSight outside 0 to 2 leaves the range chosen by the earlier rules.
            if (room.customHumanSight == 0)
            {
                range = 0.5f;
            }
            else if (room.customHumanSight == 1)
            {
                range = 0.1f;
            }
            else if (room.customHumanSight == 2)
            {
                range = -1f;
            }
        }
        if (!room.isStarted)
        {
            range = -1f;
        }
        if (room.mode == 11 || room.mode == 12 || this._observerMode)
        {
            range = -1f;
        }
        if (room.state == 10)
        {
            range = -1f;
        }
        if (this.isDuringEffect)
        {
            range = -1f;
        }
        // The mask object is turned off entirely in modes 16, 18 and 26, in a party mode before
        // start, in mode 34 after start, and while observing in mode 3.
        Utility.SetActive(this.circleMask, !(room.mode == 16 || room.mode == 18 || room.mode == 26 || (Constants.Mode.IsPartyMode(room.mode) && !room.isStarted) || (room.mode == 34 && room.isStarted) || this.LadderObserve));
        this.circleMask.showQuad = !(room.mode == 12 || room.mode == 16 || room.mode == 18 || room.mode == 11 || room.mode == 26 || (room.mode == 23 && room.isStarted) || room.state == 10 || this.isDuringEffect);
        if (this.player.hasBuff(17))
        {
            range = 0.1f;
        }
        this.circleMask.type = type;
        this.circleMask.range = range;
        Vector3 vector = Vector3.zero;
        // While observing, dead, in a camera effect or in a camera area, the mask follows the
        // camera. If terrain is null it stays at the origin.
        if (this._observerMode || this._observeAtDead || this._duringCameraMoveEffect || this.player.inCameraArea)
        {
            if (this.terrain != null)
            {
                vector = this.terrain.followCamera.transform.position;
            }
        }
        else
        {
            vector = this.player.transform.position;
        }
        // Keeping the mask's own z means only its XY position changes.
        vector.z = this.circleMask.transform.position.z;
        this.circleMask.transform.position = vector;
    }

    public void CameraZoom(float size, float duration)
    {
        // A new request is ignored while a zoom is still running.
        if (this._isZoom)
        {
            return;
        }
		float size2 = this.followCamera.GetComponent<Camera>().orthographicSize;
        // The rate is the change in size per unit of time. Zooming to 5 from 8 over 0.5 gives -6.
        // A duration of 0 gives an infinite or NaN rate rather than an exception.
        this._zoomValue = (size - size2) / duration;
        this._zoomDuration = duration;
        this._isZoom = true;
    }

    public void CameraWalking(Vector3 from, Vector3 to, float time)
    {
        if (this._isCameraWalking)
        {
            return;
        }
        this._cameraWalkingFrom = from;
        this._cameraWalkingDest = to;
        this._cameraWalkingTime = time;
        this._isCameraWalking = true;
        this._fCameraWalkingTimePassed = 0f;
        // The follow camera is turned off so it stops moving the camera while the walk runs.
        this.terrain.followCamera.enabled = false;
    }

    private void UpdateCoupleEffect()
    {
		for (int i = 0; i < this.coupleList.Count; i++)
		{
			MovableUnit movableUnit = this.coupleList[i].player1;
			MovableUnit movableUnit2 = this.coupleList[i].player2;
			GameObject heart = this.coupleList[i].effect;
			// When a partner is gone, any remaining particles are destroyed and the heart fades
			// out. The entry is then removed and the method returns, so the rest of the list waits
			// for the next call.
			if (movableUnit == null || movableUnit2 == null)
			{
				if (movableUnit != null && movableUnit.HeartEffect != null)
				{
					NGUITools.Destroy(movableUnit.HeartEffect);
				}
				if (movableUnit2 != null && movableUnit2.HeartEffect != null)
				{
					NGUITools.Destroy(movableUnit2.HeartEffect);
				}
				if (heart != null)
				{
					base.StartCoroutine(DispawnHeart(heart.GetComponent<Animator>()));
				}
				coupleList.RemoveAt(i);
				return;
			}
			Vector3 position = movableUnit.transform.position;
			Vector3 position2 = movableUnit2.transform.position;
			// The heart hides once the room has started, when the rounded distance is over 80, or
			// when either unit has buff 16.
			if (this.room.isStarted || Mathf.Round(Vector2.Distance(position, position2)) > 80f || movableUnit.hasBuff(16) || movableUnit2.hasBuff(16))
			{
				if (heart != null)
				{
					Animator component = heart.GetComponent<Animator>();
					base.StartCoroutine(DispawnHeart(component));
					heart = null;
					if (movableUnit != null && movableUnit.HeartEffect != null)
					{
						NGUITools.Destroy(movableUnit.HeartEffect);
					}
					if (movableUnit2 != null && movableUnit2.HeartEffect != null)
					{
						NGUITools.Destroy(movableUnit2.HeartEffect);
					}
					coupleList.RemoveAt(i);
					// The entry is replaced with a null effect, so a later call spawns the heart
					// again once the conditions clear.
					coupleList.Insert(i, new Couple(movableUnit, movableUnit2, heart));
				}
				continue;
			}
			if (heart == null)
			{
				// A fresh heart comes from the Animator pool and plays OnMake. Each unit also gets
				// its own particle, parented to its transform.
				heart = this.poolAnimator.Spawn("Couple").gameObject;
				Animator component2 = heart.GetComponent<Animator>();
				component2.SetTrigger("OnMake");
				movableUnit.HeartEffect = GameObject.Instantiate(heartParticle);
				movableUnit2.HeartEffect = GameObject.Instantiate(heartParticle);
				movableUnit.HeartEffect.transform.parent = movableUnit.transform;
				movableUnit2.HeartEffect.transform.parent = movableUnit2.transform;
				movableUnit.HeartEffect.SetActive(true);
				movableUnit2.HeartEffect.SetActive(true);
				coupleList.RemoveAt(i);
				coupleList.Insert(i, new Couple(movableUnit, movableUnit2, heart));
			}
			// The heart sits at the midpoint of the two units, with z set to 0 by the two-argument
			// constructor.
			Vector3 position3 = new Vector3((position.x + position2.x) / 2f, (position.y + position2.y) / 2f);
			movableUnit.HeartEffect.transform.position = movableUnit.transform.position;
			movableUnit2.HeartEffect.transform.position = movableUnit2.transform.position;
			heart.transform.position = position3;
		}
    }

    public static Scene_Game Get()
    {
        // Returns null before Awake, after OnDestroy, or when Awake redirected before setting it.
        return _singleton;
    }

    public bool isPressing
    {
        get
        {
            return this._isPressing;
        }
        set
        {
            this._isPressing = value;
        }
    }

    public bool isPressingSkill(int idx)
    {
        // Only an empty array is guarded, so idx must be inside the range of skills.
        return this.skills.Length > 0 && this.skills[idx] != null && this.skills[idx].effectType == ResourceSkill.EffectType.PRESSING;
    }

    public bool isChargingSkill(int idx)
    {
        return this.skills.Length > 0 && this.skills[idx] != null && this.skills[idx].effectType == ResourceSkill.EffectType.CHARGE;
    }

    public bool isChangeSkill(int idx)
    {
        return this.skills.Length > 0 && this.skills[idx] != null && this.skills[idx].effectType == ResourceSkill.EffectType.CHANGE;
    }

    public Room room
    {
        get
        {
            return GameManager.Get().room;
        }
    }

    public bool ObserverMode
    {
        get
        {
            return this._observerMode;
        }
    }

    public bool LadderObserve
    {
        get
        {
			// True only when observing in mode 3.
			return ObserverMode && room.mode == 3;
        }
    }

    public override void Awake()
    {
		sylefen.LoginResult loginResult = GameManager.Get().loginResult;
		// A missing or failed login loads another level before any setup, so the singleton stays
		// unset.
		if (loginResult == null || !LMPacketResult.isSuccess(loginResult.LoginCheck()))
		{
			Application.LoadLevel("DefensePlayerCanon");
			return;
		}
        base.Awake();
		_singleton = this;
        playerPrefab.SetActive(false);
		myPlayerPrefab.SetActive(false);
		npcPrefab.SetActive(false);
		ResourceSkill skillByID = ResourceManager.get().getSkillByID(100);
        // The shot delay is the cooldown of skill 100.
        this.shotDelay = skillByID.coolTime;
        try
        {
            AndroidManager.ShowBannerAd(false);
        }
        catch (Exception exception)
        {
            Utility.LogException(exception);
        }
        // The last macro slot is restored, defaulting to 0, and three press times are allocated
        // before MacroSlotChange runs.
        this.lastMacroSlot = PlayerPrefs.GetInt("LastMacroSlot", 0);
        this.macroPushedAts = new float[3];
        this.MacroSlotChange();
    }

    public override void Start()
    {
		// The Effect pool serves both shot skills and unit effects.
		poolShotSkillUnit = PoolManager.Pools["Effect"];
		poolSprites = PoolManager.Pools["Sprite"];
		poolChatBalloons = PoolManager.Pools["ChatBalloons"];
		InitChatBalloonPool(poolChatBalloons);
		poolAnimator = PoolManager.Pools["Animator"];
		poolUnitEffect = PoolManager.Pools["Effect"];
		// Passing false keeps the object's local transform values under its new parent.
		threeHeadZombieObject.transform.SetParent(threeHeadZombieCanvas.transform, false);
		base.Start();
		try
		{
			AndroidManager.ShowBannerAd(false);
		}
		catch (Exception exception)
		{
			Utility.LogException(exception);
		}
		gameResultPanel.show(this, false);
		this.LocalizingIngameTexts();
		this.refresh();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _singleton = null;
    }
}
