using UnityEngine;
using DG.Tweening;
using System;
using UnityEngine.Networking;
using sylefen;
using System.Linq;
using Newtonsoft.Json;

public class NpcUnit : MovableUnit {
	enum AIType {
		Random = 1,
	}

	bool _isClientAI;

	public NpcUnit(){
		
	}

	public bool isClientAI{get{ return _isClientAI;}}
	
	public override void Awake ()
	{
		base.Awake ();
		
		if (_boxCollider != null)
			_boxCollider.isTrigger = true;
	}

	// Update is called once per frame
	public override void Update () {
		// Client-AI NPCs outside the camera rect skip both the base update and their AI; other
		// NPCs always update.
		if (isClientAI){
			if (!Scene_Game.Get().curCameraRect.Contains(transform.position))
				return;
		}	
		base.Update ();
		UpdateClientAI();
	}

	public override void LateUpdate ()
	{
		if (isClientAI){
			if (!Scene_Game.Get().curCameraRect.Contains(transform.position))
				return;
		}	
		base.LateUpdate ();
	}

	public override void handleTUnit (TUnit unit, bool applyPosition = true)
	{
        base.handleTUnit(unit, applyPosition);

        // Any positive clientAI value enables client AI, but only Random (1) drives movement.
        _isClientAI = _resourceUnit.clientAI > 0;
	}

	void UpdateClientAI(){
		if (!isClientAI)
			return;
		if (_resourceUnit.clientAI != (int)AIType.Random)
			return;
		if (isMoving)
			return;
		var dir = Vector2.zero;
		// The integer overload excludes the max, so this yields 0 to 3, one per direction.
		var ai = UnityEngine.Random.Range (0, 4);
		if (ai == 0)
			dir = Vector2.up;
		else if (ai == 1)
			dir = Vector2.down;
		else if (ai == 2)
			dir = Vector2.left;
		else if (ai == 3)
			dir = Vector2.right;

		go (dir);
	}
}
