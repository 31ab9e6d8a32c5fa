/*
 * Lists the oni and human skins that a given lab level can produce, in a scrolling panel.
 * Initialize looks up the lab for that level, copies every item, and keeps only the two skin types
 * whose labLevel lies in the lab's range. It sorts them from highest level to lowest and fills the
 * title. It then gives the draggable panel a callback that fills each cell by index from the
 * filtered list. Each cell's label and icons show whether the player owns the skin as an infinite
 * item or it is one of the built-in ids.
 */
using sylefen;
using System.Collections.Generic;
using UnityEngine;

public class Panel_GettableSkinList : PopupPanel
{
    public UIDraggablePanel2 draggablePanel;
    public UILabel panelName;

    public void Initialize(int labLevel)
    {
        ResourceLab lab = ResourceManager.get().GetLabByLevel(labLevel);
        if (lab == null)
            return;

        Utility.SetActive(this, true);

        // The list is a copy, so removing entries leaves the manager's dictionary untouched.
        List<ResourceItem> lst = new List<ResourceItem>(ResourceManager.get().items.Values);

        // The loop walks backwards so that RemoveAt never shifts an index the loop has yet to
        // visit.
        for (int i = lst.Count - 1; i >= 0; --i)
        {
            ResourceItem item = lst[i];
            if (item.type == ResourceItem.Type.ONI_SKIN)
                continue;

            if (item.type == ResourceItem.Type.HUMAN_SKIN)
                continue;

            lst.RemoveAt(i);
        }

        int skinLevelFrom = lab.skinLevelFrom;
        int skinLevelTo = lab.skinLevelTo;

        // Both ends of the range are inclusive: with from 3 and to 5, the levels 3, 4 and 5 stay.
        for (int i = lst.Count - 1; i >= 0; --i)
        {
            ResourceItem item = lst[i];
            if (item.labLevel < skinLevelFrom || item.labLevel > skinLevelTo)
            {
                lst.RemoveAt(i);
            }
        }

        // 레벨순으로 정렬한다.
        lst.Sort((a, b) =>
        {
            // The order is descending: returning 1 when a is lower puts a after b, so levels 1, 5
            // and 3 end up as 5, 3 and 1.
            if (a.labLevel < b.labLevel)
                return 1;

            if (a.labLevel == b.labLevel)
                return 0;

            return -1;
        });

        // The level is formatted as Lv plus the number, for example Lv7, before it goes into the
        // localized title.
        panelName.text = string.Format(LocalizerUtility.Localized("{0} 레벨 제조 가능한 피규어들"), ((string.Format("Lv{0}", labLevel.ToString()))));

        // The old rows are cleared and the scroll position is reset before Init builds rows for
        // the new list.
        draggablePanel.RemoveAll();
        Utility.SetActive(draggablePanel, true);
        draggablePanel.ResetPosition();
        // The callback reads from the captured filtered list, so index must stay below lst.Count.
        draggablePanel.Init(lst.Count, (listItem, index) =>
        {
            ResourceItem item = lst[index];
            ResourceUnit unit = ResourceManager.get().getUnitByID(item.unitID);
            // If the unit is missing, the cell is returned without any of its fields being set.
            if (unit == null)
                return;

            LabSkinCell cell = listItem.Target.GetComponent<LabSkinCell>();
            GameSprite gameSprite = cell.character;

            gameSprite.resourceSprite = unit.sprite;

            gameSprite.actionName = MovableUnit.IDLE_ACTION_NAME;

            gameSprite.Play(-1);
            // The list holds only these two types, so one of these branches always sets the scale.
            if (item.type == ResourceItem.Type.ONI_SKIN)
            {
                gameSprite.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else if (item.type == ResourceItem.Type.HUMAN_SKIN)
            {
                gameSprite.transform.localScale = new Vector3(2f, 2f, 2f);
            }

            UILabel nameLabel = cell.name;
            UILabel tierLabel = cell.tier;

            UISprite inifoSprite = cell.infoImage;
            UISprite haveSprite = cell.haveOrNot;
            UILabel haveLabel = cell.haveOrNotLabel;

            nameLabel.text = item.name;
            tierLabel.text = item.labTierName;

            cell.Init(item.id, draggablePanel);

            bool hasInf = GameManager.Get().myPlayer.hasInfiniteItem(item.id, false);
            // A skin counts as owned if the player holds it as an infinite item or its id is one
            // of the built-in ids.
            if (hasInf == true || IsDefaultItem(item.id))
            {
                inifoSprite.spriteName = "wp1";
                haveSprite.spriteName = "wp3";

                haveLabel.text = LocalizerUtility.Localized("장식용품");
            }
            else
            {
                inifoSprite.spriteName = "item1";
                haveSprite.spriteName = "wp4";

                haveLabel.text = LocalizerUtility.Localized("피규어 없음");
            }
        }, false);
    }

    public void OnClickOkButton()
    {
        Utility.SetActive(this, false);
    }

    /// <summary>
    /// These fixed ids count as owned whatever the player's inventory holds.
    /// </summary>
    bool IsDefaultItem(int id)
    {
        return (id == 107 || id == 200 || id == 201);
    }

    public override bool OnBack()
    {
        if (isOpen)
        {
            OnClickOkButton();
        }
        else
        {
            return false;
        }
        return true;
    }
}
