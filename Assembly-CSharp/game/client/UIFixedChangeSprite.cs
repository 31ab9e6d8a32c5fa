/*
 * Cycles a UISprite through a list of sprite names, moving on one name every _fixedTime seconds.
 * Nothing happens until the sprite, a positive interval and a non-empty list are all present.
 */
using UnityEngine;

public class UIFixedChangeSprite : MonoBehaviour {

	public string namePrefix;
	public string[] names;
	public float _fixedTime = 0.0f;
	
	private UISprite _sprite;
	private float _fTime = 0.0f;
	private int _lastIdx = 0;
	
	private void Start()
	{
		_sprite = this.gameObject.GetComponent<UISprite>();
	}

	private void Update () 
	{
		if(IsCanPlay())
		{
			_fTime += Time.deltaTime;
			if(_fTime >= _fixedTime)
			{
				_fTime = 0;
				// With namePrefix "icon_" and names {"a","b"}, successive ticks show icon_a,
				// icon_b, icon_a, and so on.
				_sprite.spriteName = (Utility.IsNullOrEmpty(namePrefix) ? string.Empty : namePrefix) + names[_lastIdx];
				_lastIdx = (_lastIdx + 1) % names.Length;
			}
		}
	}
	
	private bool IsCanPlay()
	{
		return _sprite != null && _fixedTime > 0.0f && 
			names != null && names.Length > 0;
	}
}
