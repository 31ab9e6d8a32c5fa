/*
 * A shop popup fills a content transform with one ActionCell per action ID of an item and
 * highlights whichever cell reports a selection. Reinitializing destroys the earlier cells first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Popup_ShopAction : PopupBase
{
    [SerializeField]
    private Transform _content;
    [SerializeField]
    private ActionCell _cellPrefab;

    private List<ActionCell> _cells = new List<ActionCell>();

    public static List<int> GetActionList(ResourceItem resItem)
    {
        return resItem.actionIDList;
    }

    /// <summary>
    /// Counts the IDs that myPlayer.hasValidItem accepts, and duplicates each count, so IDs 5,5
    /// that are both accepted give 2.
    /// </summary>
    public static int GetActionCount(List<int> actionList)
    {
        int count = 0;
        for (int i = 0; i < actionList.Count; i++)
        {
            if (GameManager.Get().myPlayer.hasValidItem(actionList[i], true))
                count++;
        }

        return count;
    }

    public void Initialize(ResourceItem resItem)
    {
        for (int i = 0; i < _cells.Count; i++)
        {
            Destroy(_cells[i].gameObject);
        }
        _cells.Clear();

        List<int> actionList = GetActionList(resItem);
        for (int i = 0; i < actionList.Count; i++)
        {
            ActionCell cell = Instantiate(_cellPrefab);
            // Passing false keeps the prefab's local layout under the content instead of keeping
            // its world position.
            cell.transform.SetParent(_content, false);
            cell.SetPopup(this);
            cell.Initialize(actionList[i], Scene_Shop.Get());
            cell.RefreshNotSelected();
            _cells.Add(cell);
        }
    }

    public void OnSelectAction(ActionCell selected)
    {
        // Exactly one cell ends up selected when the one given is in the list, otherwise none.
        for (int i = 0; i < _cells.Count; i++)
        {
            if (_cells[i] == selected)
                _cells[i].RefreshSelected();
            else
                _cells[i].RefreshNotSelected();
        }
    }
}
