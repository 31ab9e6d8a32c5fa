/*
 * Shows the result of opening a nickname color. Set stores the name and picks the user or pet
 * background. SetColor then rewrites the label from that stored name, so Set must run first.
 * Special codes show a cached texture for each rarity, and other codes tint a shared base texture.
 */
using UnityEngine;

public class Panel_NickColorOpened : PopupPanel
{
	public UITexture colorBase;
	public TweenScale colorBaseTweenScale;
	public TweenScale colorOver;
	public TweenAlpha white;

	public UILabel userName;
	public GameObject userBackground;
	public GameObject petBackground;

	private string _name;
	private Texture2D _colorBaseTexture;
	/// <summary>
	/// Cache for rarity textures 1 to 10, held in slot rare - 1 and loaded lazily by GetTexture.
	/// </summary>
	private Texture2D[] _rareTextures = new Texture2D[10];

	public void Set(string name, bool isUser = true)
	{
		_name = name;
		userName.text = name;
		userBackground.SetActive(isUser);
		petBackground.SetActive(!isUser);
	}

	private Texture2D GetTexture(int rare = -1)
	{
		// The default -1 selects the shared base texture, which is loaded once and then reused.
		if (rare == -1)
		{
			if (_colorBaseTexture == null)
				_colorBaseTexture = (Texture2D)Resources.Load(@"DEV/Texture/Panel/NickNameColor/colorbase", typeof(Texture2D));
			return _colorBaseTexture;
		}
		else
		{
			// rare must be 1 to 10 or the index falls outside the ten-slot cache; for example,
			// rare 3 uses slot 2.
			if (_rareTextures[rare - 1] == null)
				_rareTextures[rare - 1] = (Texture2D)Resources.Load(string.Format(@"DEV/Texture/Panel/NickNameColor/nickcolor_{0}", rare),
					typeof(Texture2D));
			return _rareTextures[rare - 1];
		}
	}	

	public void SetColor(int colorID, string colorCode)
	{
		// After the special prefix is removed, the rest is parsed as the rarity, which picks an
		// untinted texture with the overlay hidden.
		if (colorCode.StartsWith(Global.Default.Global.EFFECT_SPECIAL))
		{
			colorBase.mainTexture 
				= (Texture2D)GetTexture(int.Parse(colorCode.Replace(Global.Default.Global.EFFECT_SPECIAL, string.Empty)));
			colorBase.color = Color.white;
			Utility.SetActive(colorOver, false);
		}
		else
		{
			colorBase.mainTexture = (Texture2D)GetTexture();
			// Plain codes are hex colors that tint the base texture, with the overlay shown.
			colorBase.color = Utility.HexToColor(colorCode);
			Utility.SetActive(colorOver, true);
		}
		// Uses the name stored by Set, so it is empty if Set never ran.
		userName.text = Utility.NickColor(_name, colorID);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public override bool OnBack()
	{
		if (!isOpen)
			return true;
		Close();
		return false;
	}
}
