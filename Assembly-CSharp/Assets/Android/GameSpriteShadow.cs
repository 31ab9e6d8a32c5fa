/*
 * Places and scales a separate shadow object each frame from the GameSprite's shadow data, using
 * the sprite's Y scale for both axes.
 */
using UnityEngine;

public class GameSpriteShadow : MonoBehaviour
{
	[SerializeField]
	private GameObject _shadow;

	private bool _inited;

	private GameSprite _gameSprite;

	public float scale
	{
		get
		{
			if (_inited && _gameSprite != null)
			{
				return _gameSprite.transform.localScale.y;
			}
			return 0f;
		}
	}

	public int scaledHeight
	{
		get
		{
			if (_inited && _gameSprite != null)
			{
				return (int)((float)_gameSprite.height * scale);
			}
			return 0;
		}
	}

	private void Start()
	{
		_gameSprite = GetComponent<GameSprite>();
		if ((bool)_gameSprite)
		{
			_inited = true;
		}
	}

	private void Update()
	{
		if (_inited)
		{
			AdjustShadow();
		}
	}

	private void AdjustShadow()
	{
		if (_inited)
		{
			ResourceSprite.Shadow shadow = _gameSprite.GetShadow();
			if (shadow != null)
			{
				// Puts the shadow below the sprite's bottom edge: height 40 at scale 2 gives
				// scaledHeight 80, so y is sprite y minus 40 minus offsetY times 2. The halving is
				// integer division, and Z is 0.
				_shadow.transform.localPosition = new Vector3((float)shadow.offsetX * scale, (float)_gameSprite.transform.localPosition.y - scaledHeight / 2 - (float)shadow.offsetY * scale);
				_shadow.transform.localScale = new Vector3((float)shadow.scaleX * scale, (float)shadow.scaleY * scale);
			}
		}
	}
}
