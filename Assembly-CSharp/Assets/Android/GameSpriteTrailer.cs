/*
 * Leaves a fading afterimage trail behind a moving unit. Each frame UpdateTrail records positions
 * and sprites into a capped list, then despawns every ghost to the pool and respawns them newest
 * first. Disabling the trail drops one oldest record per frame so it shrinks away, and ClearTrail
 * empties it on destroy.
 */
using System;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class GameSpriteTrailer : MonoBehaviour
{
	internal struct TrailRecord
	{
		public Sprite sprite;

		public Vector3 position;

		public bool reverse;

		/// <summary>
		/// Taking a Vector2 drops the caller's Z, so records hold only X and Y.
		/// </summary>
		public TrailRecord(Vector2 position, Sprite sprite, bool reverse)
		{
			this.position = position;
			this.position.z = 0f;
			this.sprite = sprite;
			this.reverse = reverse;
		}
	}

	private const int MAX_TRAIL_RECORD_COUNT = 30;

	private List<TrailRecord> _trails = new List<TrailRecord>();

	private List<SpriteRenderer> _trailSprites = new List<SpriteRenderer>();

	private MovableUnit _unit;

	private bool _trailEnabled;

	public GameSprite sprite;

	[HideInInspector]
	public SpawnPool pool;

	public bool trailEnabled
	{
		get
		{
			return _trailEnabled;
		}
		set
		{
			_trailEnabled = value;
		}
	}

	private void Awake()
	{
		_unit = GetComponent<MovableUnit>();
	}

	public void Update()
	{
		UpdateTrail();
	}

	private void UpdateTrail()
	{
		Vector3 position = base.transform.position;
		if (_trailEnabled)
		{
			bool flag = false;
			if ((bool)this.sprite.sprite)
			{
				if (_trails.Count > 0)
				{
					TrailRecord trailRecord = _trails[_trails.Count - 1];
					Vector3 vector = trailRecord.position - position;
					vector.z = 0f;
					// A new record is added only after moving more than √10 (about 3.2 units) from
					// the last one. Standing still trims the oldest record instead, so the trail
					// shrinks onto the unit.
					if (vector.sqrMagnitude > 10f)
					{
						_trails.Add(new TrailRecord(position, this.sprite.sprite, _unit.makeRightSpriteWithLeft && _unit.gameDirection.x > 0.5f));
					}
					else
					{
						flag = true;
					}
				}
				else
				{
					_trails.Add(new TrailRecord(position, this.sprite.sprite, _unit.makeRightSpriteWithLeft && _unit.gameDirection.x > 0.5f));
				}
			}
			if (flag && _trails.Count > 0)
			{
				_trails.RemoveAt(0);
			}
			// Caps the history at 30 records, discarding the oldest first.
			while (_trails.Count > MAX_TRAIL_RECORD_COUNT)
			{
				_trails.RemoveAt(0);
			}
		}
		else if (_trails.Count > 0)
		{
			_trails.RemoveAt(0);
		}
		float num = 0.3f;
		Vector3 vector2 = base.transform.position;
		vector2.z = 0f;
		int num2 = 0;
		while (num2 < _trailSprites.Count)
		{
			pool.Despawn(_trailSprites[num2].transform, true);
			num2++;
		}
		_trailSprites.Clear();
		for (int i = 0; i < _trails.Count; i++)
		{
			TrailRecord trailRecord3 = _trails[_trails.Count - i - 1];
			Vector3 vector3 = vector2 - trailRecord3.position;
			// Spaces the ghosts: a record within √50 (about 7.1 units) of the last drawn ghost is
			// skipped, and the first comparison is against the unit itself.
			if (!(vector3.sqrMagnitude > 50f))
			{
				continue;
			}
			GameObject gameObject = pool.Spawn("SpriteRenderer").gameObject;
			SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
			spriteRenderer.transform.parent = base.transform;
			_trailSprites.Add(spriteRenderer);
			gameObject.SetActive(true);
			// Z grows with i, placing older ghosts further back.
			spriteRenderer.transform.position = new Vector3(trailRecord3.position.x, trailRecord3.position.y, i);
			if (trailRecord3.reverse)
			{
				spriteRenderer.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
			}
			spriteRenderer.sprite = trailRecord3.sprite;
			vector2 = trailRecord3.position;
			// Alpha starts at 0.3 and drops 0.01 per ghost, so the first ghost is 0.29 and later
			// ones fade. The loop ends once alpha reaches zero.
			num -= 0.01f;
			spriteRenderer.material.color = new Color(1f, 1f, 1f, num);
			if (!(num > 0f))
			{
				break;
			}
		}
	}

	private void ClearTrail()
	{
		_trails.Clear();
		for (int i = 0; i < _trailSprites.Count; i++)
		{
			SpriteRenderer spriteRenderer = _trailSprites[i];
			spriteRenderer.transform.SetParent(null);
			pool.Despawn(spriteRenderer.transform, true);
		}
		_trailSprites.Clear();
	}

	public void OnDestroy()
	{
		ClearTrail();
	}
}
