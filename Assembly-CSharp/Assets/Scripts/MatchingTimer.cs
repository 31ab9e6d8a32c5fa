/*
 * Counts up from zero to a goal, adding one second each time tick seconds have passed, and shows
 * the elapsed time on four digit sprites. On reaching the goal it invokes the callback once and
 * deactivates the object. Update does nothing until Play has reset the count and set the goal.
 * With a goal of zero or less, Update never counts and the callback never fires.
 */
using UnityEngine;

public class MatchingTimer : MonoBehaviour {
	public float		tick = 1;

	public delegate void Callback();

	[SerializeField]
	private UISprite	_L_H, _L_L, _R_H, _R_L, _colon;
	private float		_tick;
	private int			_sec;
	private int			_goal;
	private Callback	_callback;

	public void Play(int sec, Callback callback = null) {
		this.gameObject.SetActive(true);
		this._sec = 0;
		this._tick = 0;
		this.Refresh();
		this._goal = sec;
		this._callback = callback;
	}

	public void Update() {
		if (this._sec < this._goal) {
			this._tick += Time.deltaTime;
			if (this._tick >= this.tick) {
				this._tick = 0;
				if (this._sec < this._goal) {
					this._sec++;
				}
				this.Refresh();
				if (this._sec == this._goal) {
					if (this._callback != null) {
						this._callback();
						this._callback = null;
					}
					this.gameObject.SetActive(false);
				}
			}
		}
	}

	private void Refresh() {
		// Under an hour the display reads minutes:seconds, and from 3600 on it reads
		// hours:minutes; for example, 125 gives 02:05 and 3725 gives 01:02.
		bool bHour = this._sec >= 3600;
		int value = this._sec % 60;
		int h = 0, m = 0, s = value;
		m = (this._sec - s) % 3600 / 60;
		if (!bHour) {
			this._L_H.spriteName = string.Format("num{0}", m / 10);
			this._L_L.spriteName = string.Format("num{0}", m % 10);
			this._R_H.spriteName = string.Format("num{0}", value / 10);
			this._R_L.spriteName = string.Format("num{0}", value % 10);
		} else {
			h = (this._sec - s - m * 60) / 3600;
			this._L_H.spriteName = string.Format("num{0}", h / 10);
			this._L_L.spriteName = string.Format("num{0}", h % 10);
			this._R_H.spriteName = string.Format("num{0}", m / 10);
			this._R_L.spriteName = string.Format("num{0}", m % 10);
		}
	}
}
