/*
 * Reads a game mode from an XML node; because the constructor is private, LoadFrom is the only way
 * to build one from outside. ModeID and PartyModeRound are parsed as ints with fallback -1, while
 * level, user count and play time stay as raw text.
 */
using System.Xml;

public class ResourceGameMode : ResourceBase
{
	public int modeID;

	public string modeName;

	public string reqLevel;

	public string reqUserNum;

	public string playTime;

	public int partyModeRound;

	private ResourceGameMode(int id)
		: base(id)
	{
	}

	public static ResourceGameMode LoadFrom(XmlNode n)
	{
		ResourceGameMode resourceGameMode = new ResourceGameMode(int.Parse(n.Attributes["Key"].InnerText));
		resourceGameMode.modeID = Utility.GetChildInt(n, "ModeID", -1);
		resourceGameMode.modeName = Utility.GetChildText(n, "ModeName");
		resourceGameMode.reqLevel = Utility.GetChildText(n, "ReqLevel");
		resourceGameMode.reqUserNum = Utility.GetChildText(n, "ReqUserNum");
		resourceGameMode.playTime = Utility.GetChildText(n, "PlayTime");
		resourceGameMode.partyModeRound = Utility.GetChildInt(n, "PartyModeRound", -1);
		return resourceGameMode;
	}
}
