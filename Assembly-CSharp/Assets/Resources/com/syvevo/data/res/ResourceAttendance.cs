/*
 * Builds an attendance resource from an XML node: a sprite name, size and local position, a loop
 * count, and one point for each checkPositions child.
 */
using System.Collections.Generic;
using System.Xml;

using UnityEngine;

public class ResourceAttendance : ResourceBase
{
	public class Sprite
	{
		public string spriteName;
		public Vector2 size; 
		public Vector2 localPos;	
	}
	public Sprite spriteInfo = new Sprite();
	public List<Vector2> checkPositions = new List<Vector2>();

	public int loop = 1;

	public ResourceAttendance(int id) : base(id)
	{
		spriteInfo = new Sprite();
	}

	public static ResourceAttendance LoadFrom(System.Xml.XmlNode n)
	{
		// The id attribute must be present and numeric, or this line throws.
		ResourceAttendance obj = new ResourceAttendance(int.Parse(n.Attributes["id"].InnerText));
		obj.spriteInfo.spriteName = Utility.GetChildText(n, "spriteName", null);
		obj.spriteInfo.size.x = Utility.GetChildInt(n, "sizex", -1);
		obj.spriteInfo.size.y = Utility.GetChildInt(n, "sizey", -1);
		obj.spriteInfo.localPos.x = Utility.GetChildFloat(n, "posx", -1f);
		obj.spriteInfo.localPos.y = Utility.GetChildFloat(n, "posy", -1f);

		obj.loop = Utility.GetChildInt(n, "loop", 1);

		var lists = n.SelectNodes("checkPositions");

		// Each checkPositions child adds one Vector2 in document order, with -1 given as the
		// default for a missing posx or posy.
		for(int i=0; i<lists.Count; ++i)
		{	
			Vector2 temp = new Vector2();
			var list = lists[i];

			temp.x = Utility.GetChildFloat(list, "posx", -1f);
			temp.y = Utility.GetChildFloat(list, "posy", -1f);

			obj.checkPositions.Add(temp);
		}
		return obj;
	}
}
