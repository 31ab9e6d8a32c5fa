/*
 * Parses one lab level entry from XML. It reads the id attribute and integer children that become
 * -1 when absent. The skin range comes from the first SkinLevelChanceInfos node and the discount
 * chances from the first DiscountLevelChanceInfos node. The constructor is private, so instances
 * come only from LoadFrom.
 */
using System.Xml;

public class ResourceLab : ResourceBase
{
	public int level;

	public int requiredMineral;

	public int requiredTime;

	public int timeReducePrice;

	public int immediateUpgradePrice;

	public int skinLevelFrom;

	public int skinLevelTo;

	public int discountChanceFor10;

	public int discountChanceFor20;

	private ResourceLab(int id)
		: base(id)
	{
	}

	public static ResourceLab LoadFrom(XmlNode n)
	{
		ResourceLab resourceLab = new ResourceLab(int.Parse(n.Attributes["id"].InnerText));
		resourceLab.level = Utility.GetChildInt(n, "Level", -1);
		resourceLab.requiredMineral = Utility.GetChildInt(n, "RequiredMineral", -1);
		resourceLab.requiredTime = Utility.GetChildInt(n, "RequiredTime", -1);
		resourceLab.timeReducePrice = Utility.GetChildInt(n, "TimeReducePrice", -1);
		resourceLab.immediateUpgradePrice = Utility.GetChildInt(n, "ImmediateUpgradePrice", -1);
		// Only the first matched node is read; any further SkinLevelChanceInfos nodes are ignored.
		XmlNodeList xmlNodeList = n.SelectNodes("SkinLevelChanceInfos");
		resourceLab.skinLevelFrom = Utility.GetChildInt(xmlNodeList[0], "From", -1);
		resourceLab.skinLevelTo = Utility.GetChildInt(xmlNodeList[0], "To", -1);
		// The same first-node rule applies to the discount chances.
		xmlNodeList = n.SelectNodes("DiscountLevelChanceInfos");
		resourceLab.discountChanceFor10 = Utility.GetChildInt(xmlNodeList[0], "Discount10", -1);
		resourceLab.discountChanceFor20 = Utility.GetChildInt(xmlNodeList[0], "Discount20", -1);
		return resourceLab;
	}
}
