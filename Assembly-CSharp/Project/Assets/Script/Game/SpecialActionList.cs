/*
 * Keeps a popup list of special actions for the player's current unit. The ids come from the unit
 * item's actionIDList, filtered to items the player validly holds, and are rebuilt only when the
 * unit id changes. ShowList activates the panel, refreshes the data and sizes the background,
 * while an empty list hides the panel instead. A clicked action moves to the front, so it shows
 * yellow next time.
 */
using sylefen;
using System.Collections.Generic;
using UnityEngine;

public class SpecialActionList : MonoBehaviour {
    [SerializeField]
    private UISprite _background;

    [SerializeField]
    private UIDraggablePanel2 _draggablePanel2;

    /// <summary>
    /// -1 makes the first UpdateActionList build the list.
    /// </summary>
    private int _lastUnitID = -1;
    private List<int> _specialActions;

    public void ShowList() {
        Utility.SetActive(this, true);
        UpdateActionList();
        UpdatePanel();
        _background.ResizeCollider();
    }

    private void GetSpecialActionList() {
        // A new list is built so removals leave the resource's actionIDList untouched.
        _specialActions = new List<int>(ResourceManager.get().getItemByID(_lastUnitID).actionIDList);
        _specialActions.RemoveAll(actionID => !(GameManager.Get().myPlayer.hasValidItem(actionID, true)));
    }

    public void CellClicked(int clickedItemID) {
        _specialActions.Remove(clickedItemID);
        _specialActions.Insert(0, clickedItemID);
        OnClose();
    }

    public void UpdateActions() {
        UpdateActionList();
        if (Utility.IsActive(this)) {
            UpdatePanel();
        }
    }

    private void UpdateActionList() {
        int playerUnitID = Scene_Game.Get().player.resourceUnit;
        // Only a unit change rebuilds, so items gained or lost for the same unit are not picked up
        // here.
        if (_lastUnitID != playerUnitID) {
            _lastUnitID = playerUnitID;
            GetSpecialActionList();
        }
    }

    private void UpdatePanel() {
        if (_specialActions.Count == 0) {
            Utility.SetActive(this, false);
            _draggablePanel2.UpdatePosition();
            return;
        }

        // Height is 50 per row plus 20, capped at 400 beyond six rows: 3 actions give 170, 6 give
        // 320, 7 give 400.
        _background.SetDimensions(170, (_specialActions.Count > 6) ? 400 : _specialActions.Count * 50 + 20);

        _draggablePanel2.Init(_specialActions.Count, (listItem, index) => {
            int itemID = _specialActions[index];
            var script = listItem.Target.GetComponent<SpecialActionCell>();
            script.Init(itemID, index, this, _draggablePanel2);
        }, false);
    }

    public bool CanAction() {
        MyPlayerUnit player = Scene_Game.Get().player;
        if (player == null)
            return false;

        if (Scene_Game.Get() == null) {
            return false;
        }

        var tmp = Scene_Game.Get().shotSkills;
        // Action is refused while the player's current shot skill is a cheerleader buff skill.
        if (tmp.ContainsKey(player.id) && tmp[player.id].Skill.id.IsCheerLeaderBuffSkill())
            return false;

        return true;
    }

    public void OnClose() {
        Utility.SetActive(this, false);
    }
}
