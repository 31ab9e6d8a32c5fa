/*
 * Builds a collection definition from an XML node. The Key attribute supplies the id passed to the
 * base constructor, and the name and both description texts go through localization. Each
 * ItemKeyValue child becomes a Skin that pairs an item id with a blinder sprite name and a
 * collider size and position.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class ResourceCollection : ResourceBase
{
	public class Skin
	{
		public int itemID;

		public string blinderSpriteName;

		public Vector2 blinderColliderSize;

		public Vector2 blinderColliderPos;
	}

	public string name;

	public string spriteName;

	public string desc;

	public string rewardDesc;

	public List<Skin> skins = new List<Skin>();

	public ResourceCollection(int id)
		: base(id)
	{
	}

	public static ResourceCollection LoadFrom(XmlNode n)
	{
		ResourceCollection resourceCollection = new ResourceCollection(int.Parse(n.Attributes["Key"].InnerText));
		resourceCollection.name = LocalizerUtility.Localized(Utility.GetChildText(n, "Name", string.Empty));
		resourceCollection.spriteName = Utility.GetChildText(n, "Image", null);
		resourceCollection.desc = LocalizerUtility.Localized(Utility.GetChildText(n, "Description", string.Empty));
		resourceCollection.rewardDesc = LocalizerUtility.Localized(Utility.GetChildText(n, "RewardDescription", string.Empty));
		foreach (XmlNode item in n.SelectNodes("ItemKeyValue"))
		{
			Skin skin = new Skin();
			// The -1 and null arguments are the fallbacks handed to the Utility readers. Image and
			// BlinderImage fall back to null, while the localized text fields fall back to an
			// empty string.
			skin.itemID = Utility.GetChildInt(item, "Item", -1);
			skin.blinderSpriteName = Utility.GetChildText(item, "BlinderImage", null);
			skin.blinderColliderSize.x = Utility.GetChildFloat(item, "ColliderWidth", -1f);
			skin.blinderColliderSize.y = Utility.GetChildFloat(item, "ColliderHeight", -1f);
			skin.blinderColliderPos.x = Utility.GetChildFloat(item, "ColliderPosX", -1f);
			skin.blinderColliderPos.y = Utility.GetChildFloat(item, "ColliderPosY", -1f);
			resourceCollection.skins.Add(skin);
		}
		return resourceCollection;
	}
}
