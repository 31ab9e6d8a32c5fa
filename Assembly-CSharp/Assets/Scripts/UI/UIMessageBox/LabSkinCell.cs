/*
 * Holds the widgets of one skin row and remembers which item the row shows.
 */
using UnityEngine;

public class LabSkinCell : MonoBehaviour
{
    public UILabel name;
    public GameSprite character;
    public UILabel tier;

    public UISprite infoImage;
    public UISprite haveOrNot;

    public UILabel haveOrNotLabel;

    public int itemID;

    public void Init(int itemID, UIDraggablePanel2 scrollView)
    {
        this.itemID = itemID;
        // Links this cell's drag handling to the panel, so dragging a cell scrolls the list.
        GetComponent<UIDragScrollView>().scrollView = scrollView;
    }
}
