/*
 * Drives a pair of sprites that show an on/off state. SetSpriteName replaces the four names used,
 * taking effect on the next SetValue.
 */
using UnityEngine;

public class UIOnOffButton : MonoBehaviour {
	
	public UISprite onButtonSprite;
	public UISprite offButtonSprite;

	private bool _value = false;
	private string _onEnableName = "button_ok";
	private string _onDisableName = "button_ok_disable";
	private string _offEnbaleName = "button_ok_disable";
	private string _offDisableName = "button_ok";

	public bool Value
	{
		get{ return _value; }
		set{ SetValue(value); }
	}

	public void SetSpriteName(string onEnable, string onDisable, string offEnable, string offDisable)
	{
		_onEnableName = onEnable;
		_onDisableName = onDisable;
		_offEnbaleName = offEnable;
		_offDisableName = offDisable;
	}

	/// <summary>
	/// Both sprites switch together. With the defaults, on makes both sprites "button_ok" and off
	/// makes both "button_ok_disable".
	/// </summary>
	public void SetValue(bool on)
	{
		_value = on;
		onButtonSprite.spriteName = on ? _onEnableName : _onDisableName;
		offButtonSprite.spriteName = !on ? _offEnbaleName : _offDisableName;
	}

	public void On()
	{
		SetValue ( true );
	}

	public void Off()
	{
		SetValue ( false );
	}
}
