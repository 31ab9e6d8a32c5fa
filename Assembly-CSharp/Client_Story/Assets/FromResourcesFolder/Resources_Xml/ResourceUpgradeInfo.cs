/*
 * Holds four upgrade price tables, one per UpgradeType. LoadFrom fills them from XML, and
 * GetPrice, GetMaxLevel and GetPriceType read them back. Each table is an UpgradeInfo whose
 * integer map, level count and resource kind come from one Price<Name> element. The public getters
 * go through GetTable, which maps the enum to its table and lets unknown enum values fall through
 * to the -1 or None results.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class ResourceUpgradeInfo
{
    public enum UpgradeType
    {
        Exp,
        Gold,
        Critical,
        ChatMacro,
    }

    /// <summary>
    /// Holds one table's data; needResource starts as None and stays None unless the XML names
    /// Mineral or Gas.
    /// </summary>
    private class UpgradeInfo
    {
        public Dictionary<int, int> infoDictionary;
        public ResourceItem.PriceType needResource;
        public int maxLevel;

        public UpgradeInfo()
        {
            infoDictionary = new Dictionary<int, int>();
            needResource = ResourceItem.PriceType.None;
        }
    }

    private const string mineralType = "Mineral";
    private const string gasType = "Gas";

    private UpgradeInfo _expPriceTable;
    private UpgradeInfo _goldPriceTable;
    private UpgradeInfo _criticalPriceTable;
    private UpgradeInfo _chatSlotPriceTable;

    public ResourceUpgradeInfo()
    {
        _expPriceTable = new UpgradeInfo();
        _goldPriceTable = new UpgradeInfo();
        _criticalPriceTable = new UpgradeInfo();
        _chatSlotPriceTable = new UpgradeInfo();
    }

    private UpgradeInfo GetTable(UpgradeType type)
    {
        switch (type)
        {
            case UpgradeType.Exp:
                return _expPriceTable;
            case UpgradeType.Gold:
                return _goldPriceTable;
            case UpgradeType.Critical:
                return _criticalPriceTable;
            case UpgradeType.ChatMacro:
                return _chatSlotPriceTable;
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the integer stored under the given key in the type's map, or -1 when the type has no
    /// table or the key was never loaded. A stored -1, which AddLevel's default can produce, looks
    /// the same as a miss.
    /// </summary>
    public int GetPrice(UpgradeType type, int level)
    {
        UpgradeInfo table = GetTable(type);
        if (table == null)
            return -1;

        if (table.infoDictionary.ContainsKey(level) == false)
            return -1;

        return table.infoDictionary[level];
    }

    /// <summary>
    /// maxLevel is the number of Level elements read, so a table that was never loaded or is empty
    /// reports 0; -1 means the type is unknown.
    /// </summary>
    public int GetMaxLevel(UpgradeType type)
    {
        UpgradeInfo table = GetTable(type);
        if (table == null)
            return -1;

        return table.maxLevel;
    }

    public ResourceItem.PriceType GetPriceType(UpgradeType type)
    {
        UpgradeInfo table = GetTable(type);
        if (table == null)
            return ResourceItem.PriceType.None;

        return table.needResource;
    }

    public static ResourceUpgradeInfo LoadFrom(XmlNode n)
    {
        ResourceUpgradeInfo ret = new ResourceUpgradeInfo();

        // The element looked up is "Price" plus the table name, e.g. "ExpPriceTable" reads the
        // PriceExpPriceTable child of n.
        DataInputHelper(n, "ExpPriceTable", ref ret._expPriceTable.needResource, ref ret._expPriceTable.infoDictionary, ref ret._expPriceTable.maxLevel);
        DataInputHelper(n, "GoldPriceTable", ref ret._goldPriceTable.needResource, ref ret._goldPriceTable.infoDictionary, ref ret._goldPriceTable.maxLevel);
        DataInputHelper(n, "CriticalPriceTable", ref ret._criticalPriceTable.needResource, ref ret._criticalPriceTable.infoDictionary, ref ret._criticalPriceTable.maxLevel);
        DataInputHelper(n, "ChatSlotPriceTable", ref ret._chatSlotPriceTable.needResource, ref ret._chatSlotPriceTable.infoDictionary, ref ret._chatSlotPriceTable.maxLevel);

        return ret;
    }

    private static void DataInputHelper(XmlNode n, string tableName, ref ResourceItem.PriceType needResource, ref Dictionary<int, int> infoDictionary, ref int maxLevel)
    {
        XmlNode node = n.SelectSingleNode("Price" + tableName);

        string needResourceStr = Utility.GetChildText(node, "NeedResource", null);
        if (needResourceStr == "Mineral")
            needResource = ResourceItem.PriceType.Mineral;
        else if (needResourceStr == "Gas")
            needResource = ResourceItem.PriceType.Gas;
        else
            Utility.Log("Invalid NeedResource");

        maxLevel = node.SelectNodes("Level").Count;
        int index = 0;
        while (index < node.SelectNodes("Level").Count)
        {
            XmlNode levelNode = node.SelectNodes("Level")[index];
            // Each Level element adds one entry: the key is its Price attribute parsed as an int
            // and the value is its AddLevel child, or -1 when absent. A repeated Price value makes
            // Dictionary.Add throw, and non-numeric text makes int.Parse throw.
            infoDictionary.Add(int.Parse(levelNode.Attributes["Price"].InnerText), Utility.GetChildInt(node.SelectNodes("Level")[index], "AddLevel", -1));
            index++;
        }
    }
}
