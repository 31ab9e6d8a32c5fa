/*
 * Runs once per frame for the game scene. In a fixed order it hides a timed center label, refills
 * the skill and special-action cooldown gauges, runs a charge-and-drain gauge for the first skill,
 * handles touch movement on the directional pad, and moves the camera for scripted walks and
 * zooms. Several steps return early, so the touch handler or the zombie checks can skip everything
 * after them. The last step starts a single tween that moves the three-head zombie once it nears
 * the map's right edge, and tweenStart keeps that tween from restarting.
 */
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Scene_Game : Scene_Base {
	public void Update(){
		if( Utility.IsActive(centerLabel) ){
			// The label counts down only while it is shown, and once time runs out both the label
			// and its backdrop are hidden.
			centerLabelTime -= Time.deltaTime;
			if( centerLabelTime <= 0f ){
				centerLabelTime = -1f;
				Utility.SetActive(centerLabel, false);
				Utility.SetActive(centerLabelBg, false);
			}
		}
		
		bool isSkillSealed = player != null && player.Contains( UnitState.UNIT_STATE_SKILL_SEALED );
		
		// Cooldowns are frozen while skill 0 is held or skills are sealed, so the timers do not
		// advance during that time.
		if( !isPressingSkill(0) && !isSkillSealed ){
			for( int i=0; i<skillTimers.Length; i++ ){
				UIImageButton sb = skillButtons[i];
				ResourceSkill skill = skills[i];
				UISprite gauge = i < skillButtonGauges.Length ? skillButtonGauges[i] : null;
				float timer = skillTimers[i];
				
				if( skill != null && timer >= 0f ){
					float maxCool = maxCoolTimes[i];
					// Clamping keeps the fill ratio within 0 to 1, so with maxCool 5 and timer 2
					// the fill is (5-2)/5 = 0.6.
					if( timer > maxCool ){
						timer = maxCool;
					}
					sb.target.fillAmount = (maxCool - timer) / maxCool;
					if( gauge != null ){
						gauge.fillAmount = (maxCool - timer) / maxCool;
					}
					
					timer -= Time.deltaTime;
					skillTimers[i] = timer;
					
					// Once the timer goes below zero the button is enabled again, and on later
					// frames the negative timer sends this slot to the else branch, which holds
					// the fill at 1.
					if( timer < 0f ){
						if( gauge != null ){
							gauge.fillAmount = 1f;
						}
						sb.target.color = Color.white;
						sb.isEnabled = true;
					}
				}
				else{
					sb.target.fillAmount = 1f;
					if( gauge != null ){
						gauge.fillAmount = 1f;
					}
				}
			}
		}
		
		UIImageButton b = _specialActionButton;
		UISprite actionGauge = _actionGauge;
		float actTimer = _actionTimer;
		// The special action uses a fixed one-second cooldown, so an _actionTimer of 0.25 shows a
		// fill of 0.75.
		float maxTime = 1f;
		if( actTimer > maxTime ){
			actTimer = maxTime;
		}
		b.target.fillAmount = (maxTime - actTimer) / maxTime;
		if( actionGauge != null ){
			actionGauge.fillAmount = (maxTime - actTimer) / maxTime;
		}
		
		actTimer -= Time.deltaTime;
		_actionTimer = actTimer;
		
		if( actTimer < 0f ){
			b.target.color = Color.white;
			b.isEnabled = true;
			b.target.fillAmount = 1f;
			if( actionGauge != null ){
				actionGauge.fillAmount = 1f;
			}
		}
		
		if( isSkillSealed ){
			_isPressing = false;
		}
		else if( isPressingSkill(0) && Utility.IsActive(defense2Fireman) ){
			ResourceSkill skill = skills[0];
			UIImageButton sb = skillButtons[0];
			float coolTime = skill.coolTime;
			UISprite gauge = skillButtonGauges[0];
			
			// While held, pressTimer drains in real time, and holding ends when the mouse, F and
			// Space are all released, when the timer empties, or when the local player is dead or
			// stunned.
			if( _isPressing ){
				if( !Input.GetMouseButton(0) && !Input.GetKey(KeyCode.F) && !Input.GetKey(KeyCode.Space) ){
					_isPressing = false;
				}
				else{
					pressTimer -= Time.deltaTime;
					if( pressTimer <= 0f ){
						pressTimer = 0f;
						_isPressing = false;
					}
					else if( GameManager.Get().myPlayerUnit.Contains( UnitState.UNIT_STATE_DEAD )
							|| GameManager.Get().myPlayerUnit.Contains( UnitState.UNIT_STATE_STUN ) ){
						_isPressing = false;
					}
				}
			}
			else{
				// While released, pressTimer refills at a third of real time up to coolTime, so a
				// coolTime of 3 takes 9 seconds to refill from empty.
				if( pressTimer < coolTime ){
					pressTimer += Time.deltaTime / 3f;
				}
				if( pressTimer >= coolTime ){
					pressTimer = coolTime;
					sb.target.color = Color.white;
					sb.isEnabled = true;
				}
			}
			
			// The same ratio drives both gauges and defense2Fireman's value.
			float value = pressTimer / coolTime;
			if( gauge != null ){
				gauge.fillAmount = value;
			}
			sb.target.fillAmount = value;
			defense2Fireman.value = value;
		}
		
		if( _enableController && !GameManager.Get().hasPopup() ){
			GameManager.Get().controller.clickingKey = -1;
			
			if( Input.GetMouseButton(0) && !_isShowDialog ){
				// When handleTouchMove returns true, the rest of Update is skipped for this frame.
				for( int i=0; i<Input.touches.Length; i++ ){
					Touch t = Input.touches[i];
					if( handleTouchMove(t.position) ){
						return;
					}
				}
			}
			else{
				inCircle = false;
				dpadSprite.spriteName = "dpad";
				
				// With no press, the stick sprite eases back toward the pad center by ten times
				// deltaTime per frame and stops once the squared distance is under 0.0001.
				Vector3 diff = dpadCtrlSprite.cachedTransform.position - dpadSprite.cachedTransform.position;
				if( diff.sqrMagnitude > 0.0001f ){
					dpadCtrlSprite.cachedTransform.position = Vector3.Lerp(dpadCtrlSprite.cachedTransform.position, dpadSprite.cachedTransform.position, Time.deltaTime*10f);
				}
			}
		}
		
		if( _isCameraWalking )
		{
			_fCameraWalkingTimePassed += Time.deltaTime;
			if( _fCameraWalkingTimePassed >= _cameraWalkingTime )
			{
				_isCameraWalking = false;
				terrain.followCamera.enabled = true;
			}
			else
			{
				// The walk moves in a straight line, so halfway through the duration the camera
				// sits midway between the start and the destination.
				float num = _fCameraWalkingTimePassed / _cameraWalkingTime;
				Vector3 walkDiff = _cameraWalkingDest - _cameraWalkingFrom;
				terrain.followCamera.transform.position = _cameraWalkingFrom + walkDiff * num;
			}
		}
		
		if( _isZoom && isDuringEffect )
		{
			if( _zoomDuration > 0f )
			{
				followCamera.GetComponent<Camera>().orthographicSize += _zoomValue * Time.deltaTime;
				_zoomDuration -= Time.deltaTime;
			}
			else
			{
				_isZoom = false;
			}
		}
		
		// Outside effects and development mode, the orthographic size is forced to 200 every
		// frame, which undoes any zoom.
		if( !isDuringEffect && !Constants.DEVELOPMENT_MODE )
		{
			followCamera.GetComponent<Camera>().orthographicSize = 200f;
		}
		
		if( !Utility.IsActive(threeHeadZombieObject) || tweenStart ){
			return;
		}
		
		Vector3 zombiePosition = threeHeadZombieObject.transform.position;
		// The tween starts only when the zombie is within 32 units of the camera's view edge at
		// the map bound, and it moves the zombie to 192 units short of xMax over room.timer
		// seconds.
		if( zombiePosition.x < terrain.mapBounds.xMax - followCamera.orthoWidth - 32f ){
			return;
		}
		
		threeHeadZombieObject.transform.DOMove(new Vector3(terrain.mapBounds.xMax - 192f, threeHeadZombieObject.transform.position.y, 0f), room.timer, false);
		tweenStart = true;
	}
}
