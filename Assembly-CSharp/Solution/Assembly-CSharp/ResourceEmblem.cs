/*
 * Builds an emblem definition from an XML node. An emblem is void when IsEventNation is true, or
 * when any Nation child, converted from its short name, equals the nation held by GlobalManager. A
 * void emblem gets a localized empty name and description and a fixed image name, instead of
 * reading its Name, Image and Description children. Each Requirement/Mission child adds a Mission
 * built from its Type and Value attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Global;

public class ResourceEmblem : ResourceBase
{
	public class Mission
	{
		public class Type
		{
			public const int Level = 100;
		}

		public int type;

		public string value;

		/// <summary>
		/// Only the type text "Level" is mapped, to 100. Any other text leaves type at its default
		/// 0, but value is still stored.
		/// </summary>
		public Mission(string type, string value)
		{
			if (type.Equals("Level"))
			{
				this.type = 100;
			}
			this.value = value;
		}
	}

	public string name;

	public string desc;

	public string imageName;

	public int challengeIndex;

	public bool isVoidEmblem;

	public bool isGettable;

	public List<Mission> missions = new List<Mission>();

	public ResourceEmblem(int id)
		: base(id)
	{
	}

	public static ResourceEmblem LoadFrom(XmlNode n)
	{
		ResourceEmblem resourceEmblem = new ResourceEmblem(int.Parse(n.Attributes["Key"].InnerText));
		resourceEmblem.isVoidEmblem = Utility.GetChildBoolean(n, "IsEventNation", false);
		XmlNodeList xmlNodeList = n.SelectNodes("Nation");
		Nations nation = GlobalManager.Get().nation;
		// The loop stops at the first matching nation. An absent or empty Nation list leaves the
		// IsEventNation result unchanged.
		if (xmlNodeList != null && xmlNodeList.Count != 0)
		{
			int i = 0;
			while (i < xmlNodeList.Count)
			{
				Nations x = GlobalUtility.ShortNameToNation(xmlNodeList[i].InnerText);
				if (nation == x)
				{
					resourceEmblem.isVoidEmblem = true;
					break;
				}
				i++;
			}
		}
		resourceEmblem.challengeIndex = Utility.GetChildInt(n, "ChallengeIndex", -1);
		resourceEmblem.isGettable = Utility.GetChildBoolean(n, "IsGettable", false);
		XmlNodeList xmlNodeList2 = n.SelectNodes("Requirement/Mission");
		int j = 0;
		while (j < xmlNodeList2.Count)
		{
			XmlNode xmlNode = xmlNodeList2[j];
			resourceEmblem.missions.Add(new Mission(Utility.GetAttributeText(xmlNode, "Type"), Utility.GetAttributeText(xmlNode, "Value")));
			j++;
		}
		if (resourceEmblem.isVoidEmblem)
		{
			resourceEmblem.name = LocalizerUtility.Localized(string.Empty);
			resourceEmblem.desc = LocalizerUtility.Localized(string.Empty);
			resourceEmblem.imageName = "Emb_test0007";
		}
		else
		{
			resourceEmblem.name = LocalizerUtility.Localized(n.SelectSingleNode("Name").InnerText);
			resourceEmblem.imageName = n.SelectSingleNode("Image").InnerText;
			resourceEmblem.desc = LocalizerUtility.Localized(n.SelectSingleNode("Description").InnerText);
		}
		return resourceEmblem;
	}
}
