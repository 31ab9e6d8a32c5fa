/*
 * One row of the special action list: Init binds it to the scroll view, shows the item's name and
 * paints the first row yellow. A click sends a SPECIAL_ACTION_REQUEST only when the list allows
 * action.
 */
using sylefen;
using UnityEngine;

public class SpecialActionCell : MonoBehaviour {
    [SerializeField]
    private UILabel _label;

    private int _itemID;

    private SpecialActionList _specialActionList;

    public void Init(int itemID, int idx, SpecialActionList specialActionList, UIDraggablePanel2 scrollView) {
        GetComponent<UIDragScrollView>().scrollView = scrollView;
        _itemID = itemID;

        var item = ResourceManager.get().getItemByID(_itemID);
        _label.text = item.name;

        _label.color = (idx == 0)
            ? Color.yellow
            : Color.white;

        _specialActionList = specialActionList;
    }

    public void OnClick() {
        if (_specialActionList.CanAction()) {
            var data = new SpecialActionRequest();
            data.actionItemID = _itemID;
            ClientManager.SendPacket(Packet.Type.SPECIAL_ACTION_REQUEST, data);
        }

        // Runs even when no request was sent, so the item still moves to the top and the list
        // closes.
        _specialActionList.CellClicked(_itemID);
    }
}
