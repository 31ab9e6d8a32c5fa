/*
 * Alert that lists friends to invite. After the base setup, reload keeps the player's friend
 * entries whose friend.biFriend is true and hands their count to the scroll view. For each item
 * and index, the scroll view's callback binds that item's FriendInviteCell to the matching friend.
 * setScene stores a scene reference.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class Panel_FriendInvite : Panel_Alert 
{
    public UIDraggablePanel2 scrollView;
    public GameObject friendInviteCell;
    private Scene_Base scene;

    public override void initialize(string message, ButtonType buttonType = ButtonType.OKAY, Callback callback = null, string okLabel = null, string noLabel = null)
    {

        base.initialize(message, buttonType, callback);
        reload();
    }

    public void setScene(Scene_Base scene)
    {
        this.scene = scene;
    }

    private void reload()
    {
        if (GameManager.Get().myPlayer.mTFriends != null)
        {            
            // An empty result still initializes the scroll view, with zero cells.
            List<sylefen.TPlayer> friends = GameManager.Get().myPlayer.mTFriends.FindAll((sylefen.TPlayer tplayer) => {
                return tplayer.friend.biFriend;
            });

            scrollView.Init(friends.Count, (item, index) => {

                // Items are reused, so each callback rebinds whatever cell it receives to
                // friends[index].
                GameObject obj = item.Target;
                sylefen.TPlayer friend = friends[index];

                FriendInviteCell cell = obj.GetComponent<FriendInviteCell>();
                cell.init(scrollView, this, friend);

            }, false);
        }
        else
        {
            // With no friend list the popup closes at once, reporting 1 to the callback as if OK
            // were pressed.
            onOK();
        }
    }
}
