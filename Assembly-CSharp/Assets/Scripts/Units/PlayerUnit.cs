/*
 * Reacts to 2D trigger overlaps between a player unit and map objects, and switches the unit
 * between visual states such as transparent, corpse, host zombie and observer tint.
 * OnTriggerEnter2D and OnTriggerExit2D share the _colliders list, so leaving one zone can check
 * whether the unit is still inside another zone of the same kind. Map objects are matched by name
 * or prefix: some change local flags or the camera pivot, and the rest are sent to the server by
 * the local unit. It also runs the respawn coroutine with its touch panel, and creates and
 * replaces the pet.
 */
using UnityEngine;
using System.Collections;
using sylefen;

public class PlayerUnit : MovableUnit
{
	/// <summary>
	/// Animator for the host-zombie effect. Awake hides its object, and SetHostZombie shows it
	/// again.
	/// </summary>
	public Animator hostzombieEffect;
	
	//=============================================================================
	//----- pet
	//=============================================================================
	[HideInInspector]
	public PetUnit	pet;

	//=============================================================================
	//----- direction
	//=============================================================================
	[HideInInspector]
	public float	lastMoveTime = 0;	//가만히 있은지 얼마나 됐는지 알려면 시간을 기억하고 있어야 함.
	

	//=============================================================================
	//----- pet food
	//=============================================================================
	[HideInInspector] 
	public float lastPetFeedAt = 0f;

	public override void Awake()
	{

	    base.Awake();

		if( hostzombieEffect != null )
		{
			hostzombieEffect.gameObject.SetActive(false);
		}

		//----- pet setting
		lastPetFeedAt = Time.time;
	}
	
	/// <summary>
	/// Every collider is recorded before any early return, so OnTriggerExit2D sees the full set of
	/// overlaps even when the entry itself was ignored.
	/// </summary>
	public void OnTriggerEnter2D( Collider2D c )
	{
		if ( !_colliders.Contains( c ) )
		{
			_colliders.Add( c );
		}

		if ( duringSpecialAction == true )
			return;

		MapObjectTrigger mapObjectTrigger = c.GetComponent<MapObjectTrigger>();
		if ( mapObjectTrigger == null )
			return;

		if ( GameManager.Get().isLocked )
			return;

		// Each branch below tests the object's name and returns after matching, so only names that
		// match none of them reach the packet at the end.
		MapData.MapObject mapObject = mapObjectTrigger.mObject;

		if ( mapObject.name.Equals( Module1.ns<string>( 1117929520u ) ) )
		{
			SetTransparent( true );
			return;
		}

		if ( mapObject.name.Equals( Module1.nq<string>( 2493331844u ) ) )
		{
			if ( isMe && this is MyPlayerUnit )
			{
				MyPlayerUnit myPlayerUnit = this as MyPlayerUnit;
				if ( myPlayerUnit != null )
					myPlayerUnit.inTentArea = true;
			}
			return;
		}

		if ( mapObject.name.StartsWith( Module1.no<string>( 3783621038u ) ) )
		{
			if ( isMe && this is MyPlayerUnit )
			{
				MyPlayerUnit my = this as MyPlayerUnit;
				if ( my != null )
					my.inCameraArea = true;

				// The text after the prefix holds a direction tag followed by a number. Each
				// branch removes the tag and parses the rest as a float, and float.Parse throws if
				// that rest is not numeric.
				string direction = mapObject.name.Substring( Module1.np<string>( 3577505329u ).Length );
				Vector3 dir;
				float damagePer;

				if ( direction.StartsWith( Module1.ns<string>( 2790973904u ) ) )
				{
					dir = Vector3.up;
					damagePer = float.Parse( direction.Substring( Module1.nq<string>( 3141684333u ).Length ) );
				}
				else if ( direction.StartsWith( Module1.np<string>( 1755902599u ) ) )
				{
					dir = Vector3.down;
					damagePer = float.Parse( direction.Substring( Module1.np<string>( 1755902599u ).Length ) );
				}
				else if ( direction.StartsWith( Module1.no<string>( 1010704249u ) ) )
				{
					dir = Vector3.left;
					damagePer = float.Parse( direction.Substring( Module1.no<string>( 1010704249u ).Length ) );
				}
				else if ( direction.StartsWith( Module1.ns<string>( 1189485000u ) ) )
				{
					dir = Vector3.right;
					damagePer = float.Parse( direction.Substring( Module1.ns<string>( 1189485000u ).Length ) );
				}
				else
				{
					return;
				}
				
				// The pivot moves against the direction, scaled as a percentage. For example, down
				// with 50 gives dir (0,-1,0) and knockBack (0,0.5,0), so SetPivot(0, 0.5) is
				// called.
				Vector3 knockBack = -dir*(damagePer/100f);
				
				Scene_Game.Get().followCamera.SetPivot( knockBack.x, knockBack.y );
			}
			return;
		}
		
		// Any map object that matched none of the names above is reported to the server, but only
		// by the local player's unit.
		if ( isMe ) // 내것에서만 전송
		{	
			Packet pack = new Packet();
			pack.type = Packet.Type.REVIVE_AREA;

			Rect mapBound = Scene_Game.Get().terrain.mapBounds;
			Vector3 position = c.transform.localPosition;
			
			// Snaps the collider position to a 32-unit grid and flips y to count from the top of
			// the map. For example, x=70 gives 2*32=64, and with height 640 and y=100, (540/32)=16
			// gives 512.
			int x = (int)( position.x / 32f ) * 32;
			int y = (int)( ( mapBound.height - position.y ) / 32f ) * 32;

			EventTouched touched = new EventTouched();
			touched.name = mapObject.name;
			touched.position.Add( x );
			touched.position.Add( y );
			touched.fieldID = Scene_Game.Get().terrain.fieldID;
								
			Utility.AppendValue( pack, touched );
			ClientManager.SendPacket( pack, true );
		}
	}
	
	public void OnTriggerExit2D( Collider2D c )
	{
		// Destroyed colliders compare equal to null in Unity, so the loop below removes them while
		// it searches.
		_colliders.Remove( c );

		if ( isTransparent == true )
		{
			bool found = false;
			for ( int i = _colliders.Count - 1; i >= 0; i-- )
			{
				Collider2D other = _colliders[i];
				if ( other == null )
				{
					_colliders.RemoveAt( i );
					continue;
				}

				MapObjectTrigger otherTrigger = other.GetComponent<MapObjectTrigger>();
				if ( otherTrigger == null )
					continue;

				if ( otherTrigger.mObject.name.Equals( Module1.ns<string>( 1117929520u ) ) )
				{
					found = true;
					break;
				}
			}

			// Transparency stays on while the unit still overlaps another object with the same
			// transparency name, as with adjacent zones.
			if ( found == false )
			{
				SetTransparent( false );
			}
		}

		if ( isMe && this is MyPlayerUnit )
		{
			MapObjectTrigger mapObjectTrigger2 = c.GetComponent<MapObjectTrigger>();
			if ( mapObjectTrigger2 == null )
				return;

			MapData.MapObject mapObject2 = mapObjectTrigger2.mObject;
			
			if ( mapObject2.name.Equals( Module1.ns<string>( 570678997u ) ) )
			{
				MyPlayerUnit my = this as MyPlayerUnit;
				if ( my != null )
				{
					my.inTentArea = false;
				}
			}
			else if( mapObject2.name.StartsWith( Module1.np<string>( 2800386742u ) ) )
			{
				MyPlayerUnit myPlayerUnit = this as MyPlayerUnit;
				if( myPlayerUnit != null )
				{
					myPlayerUnit.OnExitCameraArea();
				}
			}
		}
	}
	
	public void SetHostZombie( bool set )
	{
		// Repeated calls with the same value do nothing, so the animator trigger fires only when
		// the state changes to true.
		if( _isHostZombie == set ) return;
		
		_isHostZombie = set;

		if( set )
		{
			hostzombieEffect.SetTrigger(Module1.no<string>( 3751163335u ));
		}

		hostzombieEffect.gameObject.SetActive(set);

		handleResourceUpdated();
	}
	
	public virtual void SetTransparent( bool set, bool setLabels = false )
	{
		// Transparency disables the sprite and wing renderers outright. Name labels change only
		// when setLabels is true.
		Utility.SetActive(_sprite, !set);

		if( showWing )
		{
			Utility.SetActive(_wing, !set);
		}
		
		if( setLabels )
		{
			_showName = !set;
		}
		_isTransparent = set;
		
		updateLayout(false, false);
	}
	
	/// <summary>
	/// Observers get a half-alpha tint instead of being hidden, and the renderers stay active.
	/// </summary>
	public void SetObserverTransparent( bool set )
	{
		_sprite.color = (set)? new Color(1f, 1f, 1f, 0.5f) : Color.white;
		if( showWing )
		{
			_wing.color = (set)? new Color(1f, 1f, 1f, 0.5f) : Color.white;
		}
	}
	
	public void SetDefense2Die( bool die )
	{
		if( _isDefense2Die == die ) return;
		
		_isDefense2Die = die;
		
		// Only the change to true hides the HP bar and balloon. Setting it back to false does not
		// reactivate them here.
		if( _isDefense2Die )
		{
			Utility.SetActive(_hpBar, false);
			Utility.SetActive(_balloonSprite, false);
		}

		updateLayout(false, false);
	}
	
	public void SetCorpse(bool set)
	{
		if( _isCorpse == set ) return;
		
		_isCorpse = set;

		// The corpse object is shown in every case except room modes 22 and 25 when the unit's
		// enemy tag is AOONI.
		if ( ( Scene_Game.Get().room.mode != 22 && Scene_Game.Get().room.mode != 25 ) ||
			unitInfo.enemyTag != Constants.EnemyTag.AOONI )
		{
			if( _corpse != null )
			{
				_corpse.gameObject.SetActive(set);
			}
		}

		Utility.SetActive(_sprite, !set);
		if( _transparentSprite != null )
		{
			Utility.SetActive(_transparentSprite, !set);
		}

		// The shadow is shown only when shadows are not globally hidden and the unit is not a
		// corpse. A resource with disableShadow then forces it off.
		_shadowSprite.SetActive(GameManager.Get().HideShadow == false && !set);
		if( _resourceUnit != null && _resourceUnit.disableShadow )
		{
			_shadowSprite.SetActive(false);
		}

		if( set )
		{
			Utility.SetActive(_hpBar, false);
			Utility.SetActive(_balloonSprite, false);
		}

		if( _isHostZombie )
		{
			hostzombieEffect.gameObject.SetActive(!set);
		}
		
		SetBoxColider(!set);

		updateLayout(false, false);
	}
	
	/// <summary>
	/// Coroutine that callers yield on to get a respawn delay. In survival mode, a unit that cannot
	/// survive shows the dead UI for 3 seconds and ends. Otherwise the player plays a touch panel,
	/// and the coroutine adds 3 more seconds if the touch fails. In other modes it waits a random 0
	/// to fTime seconds unless startImmediately is set.
	/// </summary>
	public IEnumerator TryRespawnAooni( float fTime, bool startImmediately = false )
	{
		if ( Scene_Game.Get().room.mode == (int)Configuration.ROOM_MODE.SURVIVAL )
		{
			if ( cannotSurvive == true )
			{
				
				AudioController.Play( Module1.nq<string>( 1137953326u ) );
				SetCorpse( true );	
				
				Scene_Game.Get().SetController( false );
				Scene_Game.Get().SetGrayscale( true );
				Scene_Game.Get().ShowInjuryUI(false);
				Scene_Game.Get().ShowDeadUI(true);
				yield return new WaitForSeconds(3.0f);
				Scene_Game.Get().ShowDeadUI(false);
				if ( isMe == true )
				{
					OnFailRespawn();
				}
				AudioController.Play( Module1.ns<string>( 2827289835u ) );
				Scene_Game.Get().ShowInjuryUI(true);
				yield break;
			}
			
			

			AudioController.Play(Module1.nq<string>( 3775368437u ));
			
			Scene_Game.Get().SetController( false );
			Scene_Game.Get().ShowInjuryUI(false);

			Panel_RespawnAooni respawnUI = Scene_Game.Get().respawnAooni;
			Utility.SetActive( respawnUI, true );
		 	respawnUI.StartTouch( (int)unitInfo.id, fTime, ((Configuration.ROOM_MODE)GameManager.Get().room.mode == Configuration.ROOM_MODE.SURVIVAL)?5:10, ((Configuration.ROOM_MODE)GameManager.Get().room.mode == Configuration.ROOM_MODE.SURVIVAL) );
			
			bool touchSuccess = false;
			
			// Polls once per fixed update until the panel finishes. StopTouch then reports whether
			// the touch succeeded.
			while( respawnUI.isPlaying == true )
			{
				yield return new WaitForFixedUpdate();
			
			}
			touchSuccess = respawnUI.StopTouch();	
			
			if ( touchSuccess == true )
				yield break;
			else
				yield return new WaitForSeconds( 3.0f );
		}
		else
		{
			if ( startImmediately == false )
			{
				// Random.value is in [0,1], so with fTime 4 the wait is anywhere from 0 to 4
				// seconds.
				yield return new WaitForSeconds( UnityEngine.Random.value*fTime );
			}
		}
	}

	private void OnFailRespawn()
	{
		if ( Scene_Game.Get().room.mode == (int)Configuration.ROOM_MODE.SURVIVAL )
		{
			SetMedicHealing(false);
		}
		else
		{
			Scene_Game.Get().SetController( true );
			SetCorpse(false);
		}
	}		
	
	public void CreatePet()
	{	
		// The pet is parented under the player, and its master and isPet are set before
		// InitPetInfo reads this unit's info.
		pet = ((GameObject)Object.Instantiate(Scene_Game.Get().petPrefab)).GetComponent<PetUnit>();
		pet.transform.SetParent(this.transform);
		pet.master = this;
		pet.isPet = true;
		Utility.SetActive(pet, true);

		pet.InitPetInfo(this.unitInfo);
		pet.ShowSummonEffect();
	}

	/// <summary>
	/// Waits 0.5 seconds so the unsummon effect can play before the pet's object is destroyed.
	/// </summary>
	public IEnumerator DestroyPet()
	{
		pet.ShowUnSummonEffect();
		yield return new WaitForSeconds(0.5f);
		Destroy(pet.gameObject);
	}

	public IEnumerator DestroyAndCreatePet()
	{
		if(pet != null)
		{
			// Yielding the nested coroutine makes the old pet finish its unsummon and get
			// destroyed before CreatePet assigns a new one to pet.
			yield return StartCoroutine(DestroyPet());
		}
		CreatePet();
	}
}
