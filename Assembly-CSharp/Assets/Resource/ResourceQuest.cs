/*
 * Reads a quest's name, theme and desc as raw text, with no localization.
 */
using UnityEngine;
using System.Xml;

public class ResourceQuest : ResourceBase
{
    public string theme;
    public string desc;

    public ResourceQuest(int id) : base(id) { }

    public static ResourceQuest LoadFrom(XmlNode n)
    {
        int id = int.Parse(n.Attributes["id"].InnerText);
        ResourceQuest map = new ResourceQuest(id);
        // Each of the three children is required, because a missing one makes SelectSingleNode
        // return null and reading InnerText then throws.
        map.name = n.SelectSingleNode("./name").InnerText;
        map.theme = n.SelectSingleNode("./theme").InnerText;
        map.desc = n.SelectSingleNode("./desc").InnerText;

        return map;
    }
}
