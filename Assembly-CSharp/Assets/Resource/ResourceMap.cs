/*
 * Builds a map record from one XML element and, after loading, works out its episode number and
 * episode label from its id. The name text is stored twice, localized as the display name and raw
 * as the file name. The intro and outro values come from child elements whose names depend on the
 * current nation. Optional numeric children fall back to -1, except the theme, which falls back to
 * 0. The two episode methods classify the id by the same four range checks, so a change to one
 * usually needs the same change in the other.
 */
using System;
using UnityEngine;
using System.Xml;

public class ResourceMap : ResourceBase
{
    public string tag;
    public string fileName;
    public int theme;
    public string desc;
    public float introEffect;
    public float outroEffect;

    public int hardModeID;
    public int normalModeID;
    public int episode;
    public int df2Difficulty;

    public ResourceMap(int id) : base(id) { }

    public static ResourceMap LoadFrom(XmlNode n)
    {
        int id = int.Parse(n.Attributes["id"].InnerText);
        ResourceMap map = new ResourceMap(id);
        map.name = LocalizerUtility.Localized(n.SelectSingleNode("./name").InnerText);
        map.tag = Utility.GetChildText(n, "tag");
        map.fileName = n.SelectSingleNode("./name").InnerText;
        // A missing theme element gives 0 rather than -1.
        map.theme = n.SelectSingleNode("./theme") == null ? 0 : int.Parse(n.SelectSingleNode("./theme").InnerText);
        map.desc = Utility.GetChildText(n, "desc");

        // Localization runs only when a desc value was found.
        if (map.desc != null)
            map.desc = LocalizerUtility.Localized(map.desc);
        
        // The element names depend on the nation, so if the short name were "xx" the values would
        // be read from "msg_XX_tutorial_1" and "msg_XX_tutorial_2".
        string nationString = Global.GlobalUtility.ShortName(Global.GlobalManager.Get().nation).ToUpper();
        string introName = string.Format("msg_{0}_tutorial_1", nationString);
        string outroName = string.Format("msg_{0}_tutorial_2", nationString);

        map.introEffect = Utility.GetChildFloat(n, introName, -1f);
        map.outroEffect = Utility.GetChildFloat(n, outroName, -1f);


        map.hardModeID = Utility.GetChildInt(n, "hardModeID", -1);
        map.normalModeID = Utility.GetChildInt(n, "normalModeID", -1);
        
        map.episode = Utility.GetChildInt(n, "episode", -1);
        map.df2Difficulty = Utility.GetChildInt(n, "df2Difficulty", -1);

        return map;
    }

    public string GetEpisodeName()
    {
        // The three main episode ranges share one label key and only the extra range uses another,
        // so the number from GetEpisode tells those episodes apart.
        if (Constants.Defense2Map.IsEp1(this.id) == true)
            return string.Format("{0} {1}", LocalizerUtility.Localized("market_season8104.62"), this.GetEpisode());
        else if (Constants.Defense2Map.IsEp2(this.id) == true)
            return string.Format("{0} {1}", LocalizerUtility.Localized("market_season8104.62"), this.GetEpisode());  
        else if (Constants.Defense2Map.IsEp3(this.id) == true)
            return string.Format("{0} {1}", LocalizerUtility.Localized("market_season8104.62"), this.GetEpisode());
        else if (Constants.Defense2Map.IsExtra1(this.id) == true)
        {
            return string.Format("{0} {1}", LocalizerUtility.Localized("p_hero_evolution_chapter663.62"), this.GetEpisode());
        }

        // Ids outside all four ranges get no label.
        return null;
    }

    public int GetEpisode()
    {
        if (Constants.Defense2Map.IsEp1(this.id) == true)
            return episode;
        else if (Constants.Defense2Map.IsEp2(this.id) == true)
            return episode;
        else if (Constants.Defense2Map.IsEp3(this.id) == true)
            return episode - 3;
        else if (Constants.Defense2Map.IsExtra1(this.id) == true)
        {
            return episode;
        }
        
        return -1;
    }
}
