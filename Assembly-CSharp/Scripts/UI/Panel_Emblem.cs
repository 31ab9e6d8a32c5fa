/*
 * Emblem screen: Refresh fills in the equipped emblem from the player's private data, then starts
 * RefreshEmblems to rebuild the grid of owned emblems. RefreshEmblems reads the myEmblem field
 * that Refresh sets, to mark the equipped cell. The unequip button sends an equip request with the
 * unequip flag for that same emblem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sylefen;
using ProtoBuf;

public class Panel_Emblem : MonoBehaviour
{
    public GameObject currentEmblem;
    public GameObject currentNoEmblem;
    public UISprite currentEmblemSprite;
    public UILabel currentEmblemName;
    public UILabel currentEmblemDesc;
    public UILabel currentEmblemCreatedAt;
    public UIButton currentEmblemEquipButton;

    public UILabel emblemCount;

    public GameObject emblemCellPrefab;
    public UIGrid grid;

    /// <summary>
    /// Cached by Refresh and read by both the grid rebuild and the unequip button.
    /// </summary>
    private TEmblem myEmblem;

    public void Refresh()
	{
        MyPlayer myPlayer = GameManager.Get().myPlayer;
        myEmblem = myPlayer.tplayer.@private.currentEmblem;

        // A dataID of -1 counts the same as having no emblem, so the empty view is shown.
        bool e = myEmblem != null && myEmblem.dataID != -1;
        currentEmblem.SetActive(e);
        currentNoEmblem.SetActive(!e);

        if (e)
        {
            ResourceEmblem emblem = ResourceManager.get().GetEmblemByID(myEmblem.dataID);

            if (emblem != null)
            {
                currentEmblemSprite.atlas = DataManager.get().newEmblemAtlas;
                currentEmblemSprite.spriteName = emblem.imageName;
                currentEmblemName.text = emblem.name;
                // Only for emblem 909 the description is a format string, filled with the player's
                // name and couple name.
                currentEmblemDesc.text = (emblem.id == 909) ? string.Format(emblem.desc, myPlayer.tplayer.@public.name, myPlayer.tplayer.@public.coupleName) : emblem.desc;
                currentEmblemCreatedAt.text = string.Format("created_at", Utility.ToDateFromJava(myEmblem.createdAt));
            }
        }
        
        StartCoroutine("RefreshEmblems");
	}

    public IEnumerator RefreshEmblems()
    {
        // Yields once before rebuilding, so the grid is built on a later frame than the one that
        // called Refresh.
        yield return new WaitForSeconds(0);

        MyPlayer myPlayer = GameManager.Get().myPlayer;

        var t = grid.transform;
        int childs = t.childCount;
        // Destroy is deferred until the end of the frame, so the children do not shift while this
        // loop walks indices up to the count read beforehand.
        for (int i = 0; i < childs; i++)
            UnityEngine.Object.Destroy(t.GetChild(i).gameObject);

        // Sorts a copy so the player's own emblem list keeps its order; the sort is ascending by
        // createdAt, oldest first.
        List<TEmblem> emembems = new List<TEmblem>(myPlayer.tplayer.@private.emblems);

        emembems.Sort((TEmblem a, TEmblem b) => a.createdAt.CompareTo(b.createdAt));
        
        for (int i = 0; i < emembems.Count; i++)
        {
            var emblem = emembems[i];
            ResourceEmblem resourceEmblem = ResourceManager.get().GetEmblemByID(emblem.dataID);

            // Emblems with no resource entry get no cell at all.
            if (resourceEmblem == null)
                continue;

            GameObject g = NGUITools.AddChild(grid.gameObject, emblemCellPrefab);
            var cell = g.GetComponent<EmblemCell>();
            cell.Init(emblem.dataID);
            var emblemSprite = cell.emblemSprite;
            emblemSprite.atlas = DataManager.get().newEmblemAtlas;
            emblemSprite.spriteName = resourceEmblem.imageName;
            var emblemName = cell.emblemName;
            emblemName.text = resourceEmblem.name;
            var createdAt = cell.createdAt;
            createdAt.text = string.Format(LocalizerUtility.Localized("created_at"), Utility.ToDateFromJava(emblem.createdAt));
            // Compares by dataID, so every owned emblem with the equipped dataID is marked as in
            // use.
            cell.SetUsing(myEmblem != null && myEmblem.dataID == emblem.dataID);

            // Cells are placed off to the side until the grid repositions them.
            g.transform.localPosition = new Vector3(0, 1000, 0);
            NGUITools.SetActive(g, true);
            NGUITools.SetActiveChildren(g, true);
        }

        // Lays out all the new cells at once after they have been added.
        grid.repositionNow = true;
    }

    public void Close()
	{
        // Deactivating the GameObject also stops a RefreshEmblems coroutine that is still running.
        gameObject.SetActive(false);
	}
    public void OnClickUnequip()
    {
        // With no emblem cached nothing is sent; the UI is not updated here after sending.
        if (myEmblem != null)
        {
            Packet.Type type = Packet.Type.REQUEST_EQUIP_EMBLEM;
            EquipEmblem p = new EquipEmblem();
            p.emblemID = myEmblem.dataID;
            p.unequip = true;
            ClientManager.SendPacket(type, p);
        }
    }
}
