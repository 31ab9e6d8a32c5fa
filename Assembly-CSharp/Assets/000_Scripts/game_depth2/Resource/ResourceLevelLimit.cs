/*
 * Reads the level caps for clan, lab and collection from same-named child elements of one XML
 * node. It exposes them only through read-only properties.
 */
using System.Xml;

public class ResourceLevelLimit
{
	private const string STR_CLAN = "Clan";

	private const string STR_LAB = "Lab";

	private const string STR_COLLECTION = "Collection";

	private int _clanLevelLimit;

	private int _labLevelLimit;

	private int _collectionLevelLimit;

	public int clanLevelLimit => _clanLevelLimit;

	public int labLevelLimit => _labLevelLimit;

	public int collectionLevelLimit => _collectionLevelLimit;

	public static ResourceLevelLimit LoadFrom(XmlNode n)
	{
		ResourceLevelLimit resourceLevelLimit = new ResourceLevelLimit();
		// A missing child falls back to its default, so an empty node yields caps of 3, 10 and 20.
		resourceLevelLimit._clanLevelLimit = Utility.GetChildInt(n, "Clan", 3);
		resourceLevelLimit._labLevelLimit = Utility.GetChildInt(n, "Lab", 10);
		resourceLevelLimit._collectionLevelLimit = Utility.GetChildInt(n, "Collection", 20);
		return resourceLevelLimit;
	}
}
