/*
 * Parses a clan mark or clan background resource from XML, and builds its sprite on demand through
 * the sprite property.
 */
using System;
using System.Xml;
using CodeStage.AntiCheat.ObscuredTypes;

public class ResourceClanMark : ResourceBase
{
	public class Type
	{
		public const int MARK = 100;
		public const int BACKGROUND = 101; 
	}

	public string spriteName;
	/// <summary>
	/// This field hides ResourceBase.name, so LoadFrom fills this one, while code typed as
	/// ResourceBase reads the base field.
	/// </summary>
	public string name;
	public ObscuredInt spriteIndex;
	public ObscuredInt price;
	public ObscuredInt type;
	public bool visible;

	public ResourceSprite _sprite;

	private ResourceClanMark(int id) : base(id)
	{
	}

	/// <summary>
	/// Creates the ResourceSprite on first access and reuses it after that; it stays null when
	/// spriteName was never set.
	/// </summary>
	public ResourceSprite sprite
	{
		get
		{
			if (_sprite == null && spriteName != null)
				_sprite = new ResourceSprite(spriteName);
				
			return _sprite;
		}
	}
	
	public static ResourceClanMark LoadFrom(System.Xml.XmlNode n)
	{
		ResourceClanMark obj = new ResourceClanMark(
	    	int.Parse(n.Attributes["id"].InnerText));
	    
	    if (n.SelectSingleNode("name") != null)
		    obj.name = n.SelectSingleNode("name").InnerText;

	    obj.price = int.Parse(n.SelectSingleNode("price").InnerText);
	    
	    // Matching ignores case: id 7 with type "Mark" gives type 100 and sprite "mark_7". Any
	    // other value leaves type and spriteName unset.
	    var tpn = n.SelectSingleNode("type").InnerText.ToLower();

	    if (n.SelectSingleNode("visible") != null)
		    obj.visible = !n.SelectSingleNode("visible").InnerText.Equals("N");
	    else
		    obj.visible = true;
	    
	    if (tpn == "mark")
	    {
		    obj.type = ResourceClanMark.Type.MARK;
		    obj.spriteName = "mark_" + obj.id;
	    }
	    else if (tpn == "background")
	    {
		    obj.type = ResourceClanMark.Type.BACKGROUND;
		    obj.spriteName = "backmark_" + obj.id;
	    }
				    
		return obj;
	}
}
