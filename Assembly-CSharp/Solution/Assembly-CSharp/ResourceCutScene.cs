/*
 * Holds one cut scene record read from XML, exposed read-only: the Key attribute becomes the mode
 * (fallback -1) and the StoryTeller child text becomes the file name (fallback null).
 */
using System.Xml;

public class ResourceCutScene
{
	private const string STR_MODE = "Mode";

	private const string STR_FILENAME = "FileName";

	private int _mode;

	private string _fileName;

	public int mode
	{
		get
		{
			return _mode;
		}
	}

	public string fileName
	{
		get
		{
			return _fileName;
		}
	}

	public static ResourceCutScene LoadFrom(XmlNode n)
	{
		return new ResourceCutScene
		{
			_mode = Utility.GetAttributeInt(n, "Key", -1),
			_fileName = Utility.GetChildText(n, "StoryTeller", null)
		};
	}
}
