/*
 * Shows a short siren alert: Play slides the panel in, starts the theme sound and a coroutine that
 * cycles four siren sprites every 0.1 seconds. Once the counted time passes 1.5 seconds, Stop
 * silences the sound, parks the panel back at x -130 and hides it. Calling Play again restarts the
 * timer and the coroutine.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Panel_ZombieTrigger : MonoBehaviour
{
	private const int COUNT = 4;
	private const float PLAY_TIME = 1.5f;

	[SerializeField] UISprite _siren;
	[SerializeField] GameObject _gameObject;

	private bool _isPlaying;
	private int _idx;
	private float _playTime;

	private Coroutine _coroutine;

	public void Play()
	{
		_gameObject.SetActive(true);
		_gameObject.transform.DOLocalMove(new Vector3(130, 50), 0.3f);
		_isPlaying = true;
		_idx = 0;
		_playTime = 0;
		
		AudioController.Play("Mad Jason Thema");
		if (_coroutine != null)
		{
			StopCoroutine(_coroutine);
		}
		_coroutine = StartCoroutine(PlaySiren());
	}

	private IEnumerator PlaySiren()
	{
		while (_playTime <= PLAY_TIME)
		{
			// change sprite
			_siren.spriteName = "siren_" + (_idx + 1);
			_idx = (_idx + 1) % COUNT;
			
			yield return new WaitForSeconds(0.1f);
			// Time advances in fixed 0.1 steps, not real elapsed time, so about fifteen or sixteen
			// sprite changes happen before Stop.
			_playTime += 0.1f;

			if (_playTime > PLAY_TIME)
			{
				Stop();
				yield break;
			}
		}
	}

	private void Stop()
	{
		_isPlaying = false;
		AudioController.Stop("Mad Jason Thema");
		_gameObject.transform.localPosition = new Vector3(-130, 50);
		_gameObject.transform.DOPause();
		_gameObject.SetActive(false);
	}
}
