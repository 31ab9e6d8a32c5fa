/*
 * Plays looping sprite animations on the attached UISprite by starting a coroutine chosen by its
 * method name. Play stops any running coroutine first and starts the new one only while the object
 * is active in the hierarchy. SetWaiting stops playback and sets a flag, so Update replays the
 * last started animation once the object is active again.
 */
using UnityEngine;
using System.Collections;

public class UISpriteController : MonoBehaviour
{
	UISprite _sprite;
	Coroutine _coroutine;
	string _animName;
	bool _playing;
	bool _waiting;

	public void Awake()
	{
		_sprite = GetComponent<UISprite>();
	}

	public void Play(string animName)
	{
		Stop();

		if (!gameObject.activeInHierarchy)
		{
			return;
		}

		_animName = animName;
		// animName must match one of the iterator method names below, for example "ShopAnim".
		_coroutine = StartCoroutine(animName);
		_playing = true;
	}

	public void Stop()
	{
		if (_coroutine != null)
		{
			StopCoroutine(_coroutine);
			_coroutine = null;
			_playing = false;
		}
	}

	public void SetWaiting()
	{
		_waiting = true;
		Stop();
	}

	public void Update()
	{
		if (_waiting)
		{
			if (gameObject.activeInHierarchy)
			{
				_waiting = false;
				Play(_animName);
			}
		}
	}

	IEnumerator ShopAnim()
	{
		if (_sprite == null)
		{
			Awake();
		}

		for (int loop = 0; ; loop++)
		{
			_sprite.enabled = true;
			for (int frame = 1; frame <= 4; frame++)
			{
				_sprite.spriteName = string.Format(Module1.no<string>(3794005640U), frame);
				yield return new WaitForSeconds(0.1f);
			}
			// Each cycle shows four frames for 0.1 s each, then hides the sprite for 2 s.
			_sprite.enabled = false;
			yield return new WaitForSeconds(2f);
		}
	}

	IEnumerator EventModeAnim()
	{
		if (_sprite == null)
		{
			Awake();
		}

		int frame = 1;
		for (int loop = 0; gameObject.activeInHierarchy; loop++)
		{
			_sprite.spriteName = string.Format(Module1.ns<string>(1996406687U), frame);
			// This alternates frame between 1 and 2: 1 becomes 2, and 2 becomes 1.
			frame = 3 - frame;
			yield return new WaitForSeconds(0.5f);
		}
	}

	IEnumerator HotTimeAnim()
	{
		if (_sprite == null)
		{
			Awake();
		}

		for (int loop = 0; ; loop++)
		{
			for (int frame = 1; frame <= 3; frame++)
			{
				_sprite.spriteName = string.Format(Module1.nr<string>(184865591U), frame);
				yield return new WaitForSeconds(0.1f);
			}
		}
	}
}
