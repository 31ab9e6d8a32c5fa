/*
 * Shows a number or text while playing its animation from the start; Dispose hides the object and
 * returns its transform to the FramePlusText spawn pool if that pool spawned it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetTextUnit : MonoBehaviour {
	[SerializeField]
	private Animation	_animation;
	[SerializeField]
	private Text		_text;

	public void Init(string text) {
		if (_text != null) {
			_text.text = text;
			_text.color = Color.white;
		}
		// Stop and Rewind reset the clip to its start, so Play replays it from the beginning even
		// if it was mid-run.
		_animation.Stop();
		_animation.Rewind();
		_animation.Play();
	}

	/// <summary>
	/// Unlike Init(string), this overload also activates the object before showing the number.
	/// </summary>
	public void Init(int value) {
		gameObject.SetActive(true);
		string text = string.Format("{0}", value);
		Init(text);
	}

	public void Dispose() {
		gameObject.SetActive(false);

		var pool = PathologicalGames.PoolManager.Pools["FramePlusText"];
		if (pool != null) {
			if (pool.IsSpawned(this.transform)) {
				pool.Despawn(this.transform, true);
			}
		}
	}
}
