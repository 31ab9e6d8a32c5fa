/*
 * Loops a SpriteRenderer through a tile's sprites at the tile's delay, and Initialize must run
 * before Update has anything to animate.
 */
using UnityEngine;

public class AnimatedSprite : MonoBehaviour {

	SpriteRenderer _spriteRenderer = null;
	Sprite[] _sprites = null;
	float _shotDelay;
	float _time;
	int _index;

	public void Initialize(ResourceItemTile itemTile){
		_spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		_sprites = itemTile.sprites;
		_shotDelay = itemTile.shotDelay;
		_time = 0f;
		_index = 0;

		if (_sprites != null && _sprites.Length > 0)
			_spriteRenderer.sprite = _sprites[0];
	}

	void Update(){
		if (_sprites == null || _sprites.Length <= 1 || _shotDelay <= 0f)
			return;

		_time += Time.deltaTime;
		if (_time < _shotDelay)
			return;

		// Subtracting keeps the overshoot, so with a delay of 0.1 and a time of 0.13 the next
		// frame comes 0.07 later.
		_time -= _shotDelay;
		_index = (_index + 1) % _sprites.Length;
		_spriteRenderer.sprite = _sprites[_index];
	}
}
