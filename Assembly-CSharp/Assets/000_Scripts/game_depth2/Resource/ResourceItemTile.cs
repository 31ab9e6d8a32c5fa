/*
 * Builds an item-tile definition from one XML node: the id attribute, one animation frame per
 * Animations/Animation child, and many optional child settings, each with its own default when
 * absent. The frame sprites are not loaded during parsing; the sprites property loads them from
 * the frame names on first access and keeps the array. isEffectNow uses elapsed room time and
 * shotDelay to pick the current frame and report its effect flag.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

public class ResourceItemTile : ResourceBase
{
	public struct AnimationShot
	{
		public bool effect;

		public string spriteName;
	}

	public string desc;

	public int layer;

	public float layerOffset;

	public float shotDelay;

	public bool onlyOne;

	public bool activatable;

	public Sprite icon;

	public bool isRandomAnimation;

	public bool isAdditiveFX;

	public bool isLayer3;

	public float x_scaleRatio;

	public float y_scaleRatio;

	public bool reverse;

	public float rotationAngle;

	public bool playIndependence;

	public string animPrefab;

	public List<AnimationShot> shots = new List<AnimationShot>();

	private Sprite[] _sprites;

	public int canWalk = 1;

	public bool visible = true;

	/// <summary>
	/// True for exactly the four ids 6000 through 6003, both ends included.
	/// </summary>
	public bool isBonusMineral => base.id >= 6000 && base.id <= 6003;

	public Sprite[] sprites
	{
		get
		{
			// The array is built once and cached, so its length is fixed by the shots count at
			// first access; frames added later are not loaded.
			if (_sprites == null)
			{
				_sprites = new Sprite[shots.Count];
				for (int i = 0; i < shots.Count; i++)
				{
					_sprites[i] = (Sprite)Utility.LoadResource(shots[i].spriteName, typeof(Sprite), true);
				}
			}
			return _sprites;
		}
	}

	public ResourceItemTile(int id)
		: base(id)
	{
	}

	public static ResourceItemTile LoadFrom(XmlNode n)
	{
		// The id attribute is required, and int.Parse throws if it is not a whole number.
		ResourceItemTile resourceItemTile = new ResourceItemTile(int.Parse(n.Attributes["id"].InnerText));
		XmlNodeList childNodesByNodeName = n.SelectNodes("Animations/Animation");
		for (int i = 0; i < childNodesByNodeName.Count; i++)
		{
			XmlNode xmlNode = childNodesByNodeName[i];
			AnimationShot animationShot = default(AnimationShot);
			// Frames are read in document order, and that order is the index isEffectNow cycles
			// through.
			string attributeText = Utility.GetAttributeText(xmlNode, "effect");
			// Sprite names are stored with the "Effects/Item/" folder prefix, so the XML gives
			// only the name inside that folder.
			animationShot.spriteName = "Effects/Item/" + Utility.GetAttributeText(xmlNode, "sprite");
			// A missing or empty effect attribute leaves the flag true; any other text must parse
			// as a bool or bool.Parse throws.
			animationShot.effect = true;
			if (!string.IsNullOrEmpty(attributeText))
			{
				animationShot.effect = bool.Parse(attributeText);
			}
			resourceItemTile.shots.Add(animationShot);
		}
		// Name is the one required child here: if it is missing, SelectSingleNode returns null and
		// reading InnerText throws.
		resourceItemTile.name = LocalizerUtility.Localized(n.SelectSingleNode("Name").InnerText);
		resourceItemTile.desc = Utility.GetChildText(n, "Desc", null);
		// Desc stays null when absent and is localized only when present.
		if (resourceItemTile.desc != null)
		{
			resourceItemTile.desc = LocalizerUtility.Localized(resourceItemTile.desc);
		}
		resourceItemTile.isRandomAnimation = Utility.GetChildBoolean(n, "IsRandomAnimation", false);
		resourceItemTile.layer = Utility.GetChildInt(n, "Layer", 1);
		resourceItemTile.layerOffset = Utility.GetChildFloat(n, "LayerOffset", -0.5f);
		resourceItemTile.shotDelay = Utility.GetChildFloat(n, "ShotDelay", 0f);
		resourceItemTile.isAdditiveFX = Utility.GetChildBoolean(n, "AdditiveFx", false);
		resourceItemTile.isLayer3 = Utility.GetChildBoolean(n, "IsLayer3", false);
		resourceItemTile.activatable = Utility.GetChildBoolean(n, "Activatable", false);
		// The icon is loaded eagerly from the same "Effects/Item/" folder, unlike the frame
		// sprites.
		resourceItemTile.icon = (Sprite)Utility.LoadResource("Effects/Item/" + Utility.GetChildText(n, "Icon", null), typeof(Sprite), true);
		resourceItemTile.x_scaleRatio = Utility.GetChildFloat(n, "XScaleRatio", 1f);
		resourceItemTile.y_scaleRatio = Utility.GetChildFloat(n, "YScaleRatio", 1f);
		resourceItemTile.reverse = Utility.GetChildBoolean(n, "Reverse", false);
		resourceItemTile.rotationAngle = Utility.GetChildFloat(n, "FX_rotationAngle", 0f);
		resourceItemTile.playIndependence = Utility.GetChildBoolean(n, "PlayIndependence", false);
		resourceItemTile.animPrefab = Utility.GetChildText(n, "AnimPrefabPath", null);
		resourceItemTile.onlyOne = Utility.GetChildBoolean(n, "OnlyOne", false);
		resourceItemTile.canWalk = Utility.GetChildInt(n, "CanWalk", 1);
		resourceItemTile.visible = Utility.GetChildBoolean(n, "Visible", true);
		return resourceItemTile;
	}

	public bool isEffectNow(float roomTime)
	{
		// Delays below float.Epsilon, such as the default 0, report the effect on at every moment.
		// Example: shotDelay 0.25, 4 shots, roomTime 1.6 gives 6.4 % 4 = 2.4, which truncates to
		// frame 2.
		if (shotDelay >= float.Epsilon)
		{
			int index = (shots.Count != 0) ? ((int)(roomTime / shotDelay % shots.Count)) : 0;
			AnimationShot animationShot = shots[index];
			return animationShot.effect;
		}
		return true;
	}
}
