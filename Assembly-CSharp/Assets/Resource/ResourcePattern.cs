/*
 * Reads a pattern's delay and its groups of positions from XML. Each "groups" child becomes one
 * list. Each of its "info" children becomes a point, with the row as x and the column as y.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class ResourcePattern : ResourceBase
{
    public float delay;
    public List<List<Vector2>> warningList;

    private ResourcePattern(int id) : base(id) { }

    public static ResourcePattern LoadFrom(XmlNode n)
    {
        int id = int.Parse(n.Attributes["id"].InnerText);
        ResourcePattern pattern = new ResourcePattern(id);
        pattern.delay = Utility.GetChildFloat(n, "delay", -1f);
        
        List<List<Vector2>> warningList = new List<List<Vector2>>();
        XmlNodeList groceryNodeList = null;
        // The groups are selected again on every pass, and the loop ends once i reaches their
        // count, so the groups keep their document order.
        for (int i = 0; ; i++)
        {
            groceryNodeList = n.SelectNodes("./groups");
            if (groceryNodeList == null)
                break;
            else if(i >= groceryNodeList.Count)
                break;

            List<Vector2> posInfoList = new List<Vector2>();
            XmlNodeList posInfoNodeList = null;
            for (int j = 0; ; j++)
            {
                posInfoNodeList = groceryNodeList[i].SelectNodes("./info");
                if (posInfoNodeList == null)
                    break;
                else if (j >= posInfoNodeList.Count)
                    break;

                // A missing row or col is passed -1 as its default, so such an entry becomes (-1,
                // -1).
                Vector2 posInfo = new Vector2((float)Utility.GetChildInt(posInfoNodeList[j], "row", -1), 
                                              (float)Utility.GetChildInt(posInfoNodeList[j], "col", -1));
                posInfoList.Add(posInfo);
            }

            // A group with no info children still adds an empty list, so positions in warningList
            // match the group order.
            warningList.Add(posInfoList);
        }

        pattern.warningList = warningList;

        return pattern;
    }
}
