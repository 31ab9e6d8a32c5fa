/*
 * Moves an orthographic camera each LateUpdate to a point chosen by mode, in the order fixed
 * position, flow (steady scrolling along x), touch drag, then following a target, and keeps the
 * view inside the terrain's map bounds. The setters switch modes through shared flags, and
 * SetTarget and SetTouchMode also clear fixed mode. orthoRect repeats the position logic to report
 * the visible world rectangle without moving the camera.
 */
using System;
using UnityEngine;

public class FollowCamera : MonoBehaviour
{
	public Terrain2D terrain;

	public GameObject _target;

	private float _moveRatio = 1f;

	private bool _fix;

	private bool _flow;

	private Vector3 _flowSpeed;

	private int _moveSpeed;

	private Vector3 pivot = Vector3.zero;

	private Vector3 _fixPosition;

	private bool _touchMode;

	private Vector3 _touchPos;

	private FixedSizeList<Vector2> _moveSpeedList = new FixedSizeList<Vector2>(5);

	private bool _first;

	private Vector3 p = default(Vector3);

	private void Start()
	{
	}

	public void LateUpdate()
	{
		// With no touch mode, no flow and no resolvable target, the camera stays put, even when
		// fixed mode is on.
		if (!this._touchMode && this.target == null && !this._flow)
		{
			return;
		}
		if (this._fix)
		{
			this.p = this._fixPosition + this.pivot;
		}
		else if (this._flow)
		{
			// The first flow frame after SetFlow snaps to the target plus the flow offset; later
			// frames advance x by moveSpeed × deltaTime × MoveRatio, scaled by 1.008 unless the
			// GameManager flag is on.
			if (!this._first)
			{
				if (this.target != null)
				{
					this.p = this.target.transform.position + this._flowSpeed;
					this._first = true;
				}
			}
			else if (GameManager.Get().UseNewDF2EP3Stage1Enabled)
			{
				this.p = base.GetComponent<Camera>().transform.position + new Vector3((float)this._moveSpeed * Time.deltaTime * this.MoveRatio, 0f, 0f);
			}
			else
			{
				this.p = base.GetComponent<Camera>().transform.position + new Vector3((float)this._moveSpeed * Time.deltaTime * this.MoveRatio * 1.008f, 0f, 0f);
			}
		}
		else if (this._touchMode)
		{
			this.p = base.GetComponent<Camera>().transform.position + this.pivot;
		}
		else
		{
			this.p = this.target.transform.position + this.pivot;
		}
		if (Scene_Game.Get().ObserverMode)
		{
			Vector3 mousePosition = Input.mousePosition;
			if (Input.GetMouseButtonDown(0) && GameManager.Get().room.mode != 22)
			{
				// A press enters touch mode and refreshes the player list once, then stores the
				// world point under the cursor.
				if (!this._touchMode)
				{
					this._touchMode = true;
					Scene_Game.Get().refreshPlayerList(false);
				}
				this._touchPos = Camera.main.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y, 10f - base.GetComponent<Camera>().transform.position.z));
			}
			else if (this._touchMode && Input.GetMouseButton(0))
			{
				Vector3 vector = Camera.main.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y, 10f - base.GetComponent<Camera>().transform.position.z));
				// While the button is held, p moves opposite to the cursor's world offset from the
				// press point, so the map follows the drag.
				Vector3 vector2 = vector - this._touchPos;
				this.p.x = this.p.x - vector2.x;
				this.p.y = this.p.y - vector2.y;
			}
		}
		Rect mapBounds = this.terrain.mapBounds;
		float width = base.GetComponent<Camera>().pixelRect.width;
		Rect pixelRect = base.GetComponent<Camera>().pixelRect;
		float num = width / pixelRect.height;
		float num2 = base.GetComponent<Camera>().orthographicSize * 2f;
		float num3 = num2 * num;
		// Example: orthographicSize 5 on a 1920×1080 view gives a 17.78×10 view; for a map
		// spanning x 0 to 40, x is clamped to 8.89–31.11. A map narrower than the view is centred
		// instead.
		if (mapBounds.width > num3)
		{
			this.p.x = Math.Max(this.p.x, mapBounds.xMin + num3 / 2f);
			this.p.x = Math.Min(this.p.x, mapBounds.xMax - num3 / 2f);
		}
		else
		{
			Vector2 center = mapBounds.center;
			this.p.x = center.x;
		}
		if (mapBounds.height > num2)
		{
			this.p.y = Math.Max(this.p.y, mapBounds.yMin + num2 / 2f);
			this.p.y = Math.Min(this.p.y, mapBounds.yMax - num2 / 2f);
		}
		else
		{
			Vector2 center2 = mapBounds.center;
			this.p.y = center2.y;
		}
		// Only x and y change; the camera keeps its own z.
		base.GetComponent<Camera>().transform.position = new Vector3(this.p.x, this.p.y, base.GetComponent<Camera>().transform.position.z);
	}

	public GameObject target
	{
		get
		{
			// Returns _target when set, else the local player unit's GameObject, else null.
			return (!(this._target != null)) ? ((!(GameManager.Get().myPlayerUnit != null)) ? null : GameManager.Get().myPlayerUnit.gameObject) : this._target;
		}
	}

	public void SetFix(bool set, Vector3 pos = default(Vector3))
	{
		// Fixed mode wins over every other mode in LateUpdate, but this does not clear touch mode
		// or the target.
		this._fix = set;
		this._fixPosition = pos;
	}

	public void SetTarget(GameObject target)
	{
		this._fix = false;
		this._target = target;
		this._touchMode = false;
	}

	public void SetTouchMode(bool mode)
	{
		this._fix = false;
		this._touchMode = mode;
	}

	private Vector2 ExpectMovePos()
	{
		// Until the list holds limit entries the newest entry is returned; once full, the average
		// of all entries.
		if (this._moveSpeedList.Count < this._moveSpeedList.limit)
		{
			return this._moveSpeedList[this._moveSpeedList.Count - 1];
		}
		Vector2 vector = Vector2.zero;
		for (int i = 0; i < this._moveSpeedList.Count; i++)
		{
			vector += this._moveSpeedList[i];
		}
		vector /= (float)this._moveSpeedList.Count;
		return vector;
	}

	public bool IsFlow
	{
		get
		{
			return this._flow;
		}
	}

	public void SetFlow(bool mode, Vector3 speed = default(Vector3))
	{
		this._flow = mode;
		// Clearing _first makes the next LateUpdate resnap to the target before scrolling resumes.
		this._flowSpeed = ((!mode) ? Vector3.zero : speed);
		this._moveSpeedList.Clear();
		this._first = false;
	}

	public float orthoWidth
	{
		get
		{
			float num = base.GetComponent<Camera>().pixelRect.width / base.GetComponent<Camera>().pixelRect.height;
			float num2 = base.GetComponent<Camera>().orthographicSize * 2f;
			return num2 * num;
		}
	}

	public float orthoHeight
	{
		get
		{
			return base.GetComponent<Camera>().orthographicSize * 2f;
		}
	}

	public Rect orthoRect
	{
		get
		{
			// Same mode order as LateUpdate, except flow reads the camera position plus pivot;
			// with no mode and no target, p keeps its last value. Both axes are clamped without
			// the centring fallback, and the rectangle is centred on p.
			if (this._fix)
			{
				this.p = this._fixPosition + this.pivot;
			}
			else if (this._flow)
			{
				this.p = base.GetComponent<Camera>().transform.position + this.pivot;
			}
			else if (this._touchMode)
			{
				this.p = base.GetComponent<Camera>().transform.position + this.pivot;
			}
			else if (this.target != null)
			{
				this.p = this.target.transform.position + this.pivot;
			}
			Rect mapBounds = this.terrain.mapBounds;
			float width = base.GetComponent<Camera>().pixelRect.width;
			Rect pixelRect = base.GetComponent<Camera>().pixelRect;
			float num = width / pixelRect.height;
			float num2 = base.GetComponent<Camera>().orthographicSize * 2f;
			float num3 = num2 * num;
			this.p.x = Math.Max(this.p.x, mapBounds.xMin + num3 / 2f);
			this.p.y = Math.Max(this.p.y, mapBounds.yMin + num2 / 2f);
			this.p.x = Math.Min(this.p.x, mapBounds.xMax - num3 / 2f);
			this.p.y = Math.Min(this.p.y, mapBounds.yMax - num2 / 2f);
			return new Rect(this.p.x - num3 / 2f, this.p.y - num2 / 2f, num3, num2);
		}
	}

	public void SetPivot(float x, float y)
	{
		// Pivot is a negative fraction of the view size: x = 0.25 on a 17.78-wide view gives
		// -4.44, placing the camera that far left of the followed point.
		this.pivot.x = -this.orthoWidth * x;
		this.pivot.y = -this.orthoHeight * y;
	}

	public void SetSpeed(int moveSpeed)
	{
		this._moveSpeed = moveSpeed;
	}

	public float MoveRatio
	{
		get
		{
			return this._moveRatio;
		}
		set
		{
			this._moveRatio = value;
		}
	}

	public bool TouchMode
	{
		get
		{
			return this._touchMode;
		}
	}
}
