/*
 * Holds the local player's server-side state (player record, clan, friends, RPG data and
 * discounted items) and answers permission, item and emblem questions against it. Login packets
 * reach handleEvent, which extracts the login result and hands it to HandleLoginResult to assign
 * the player, clan and discount items. Assigning the player through the tplayer setter merges
 * missing sections from the previous record, then runs level-up detection and the achievement
 * check on the old and new records. Item and emblem lookups scan the private lists by data ID.
 */
using System.Collections.Generic;
using sylefen;
using UnityEngine;

public class MyPlayer : EventListener {

    /// <summary>
    /// Previous player record, kept by the tplayer setter so HandleLevelUp and the achievement
    /// check can compare old and new values.
    /// </summary>
    private TPlayer oldTPlayer;
    private TPlayer mTPlayer;
    public TClan mTClan;
    public List<TPlayer> mTFriends;
    public TPlayerRPG mTRpg;

    public List<TItem> discountItems;

    public long id {
		get {
            return mTPlayer.id;
        }
    }

    public TPlayer tplayer {
        get {
            return mTPlayer;
        }
        // A null value keeps the previous record. A record missing its private or public section
        // borrows that section from the previous record.
        set {
            oldTPlayer = mTPlayer;
            TPlayer data = value;
            if( data != null ) {
                if( data.@private == null ) {
                    data.@private = oldTPlayer.@private;
                }
                if( data.@public == null ) {
                    data.@public = oldTPlayer.@public;
                }
            } else {
                data = oldTPlayer;
            }
            mTPlayer = data;
            HandleLevelUp();
            // Receives the previous record and the merged one, in that order.
            SocialAchievementManager.Get().CheckAchievement(oldTPlayer, data);
        }
    }
    public TClan tclan {
        get {
            return mTClan;
        }
        set {
            mTClan = value;
        }
    }
    public List<TPlayer> tfriends {
        get {
            return mTFriends;
        }
        set {
            mTFriends = value;
        }
    }
    public TPlayerRPG trpg {
        get {
            return mTRpg;
        }
        set {
            mTRpg = value;
        }
    }

    public bool isClanMaster {
        get {
            return tclan != null && tclan.ownerID == this.tplayer.id;
        }
    }

    /// <summary>
    /// True for the clan owner, or for a player that Utility.IsSubOwner accepts for this clan.
    /// </summary>
    public bool hasClanAdmin {
        get {
            if( tclan != null ) {
                if( tclan.ownerID == this.tplayer.id )
                    return true;
                return Utility.IsSubOwner(this.tplayer.id, tclan);
            }
            return false;
        }
    }

    public bool hasClan {
        get {
            return tclan != null;
        }
    }

    /// <summary>
    /// Only socket packets of the login-result type are handled. Every other event or packet type
    /// is ignored.
    /// </summary>
    public void handleEvent(GameEvent e) {
        if( e.type == GameEventType.SOCKET_GOT_PACKET ) {
            Packet p = e.args[0] as Packet;
            Packet.Type result = p.type;
            if( result == Packet.Type.LOGIN_RESULT ) {
                LoginResult m = Utility.GetExtensible<LoginResult>(p);
                HandleLoginResult(m);
            }
        }
    }

    public void HandleLoginResult(LoginResult lr) {
        this.tplayer = lr.player;
        this.tclan = lr.clan;
        this.discountItems = lr.discountItems;
    }

    /// <summary>
    /// Returns early unless both records and their public sections exist and the level changed. The
    /// new level is then written under the lobby reload key and saved at once.
    /// </summary>
    private void HandleLevelUp() {
        if( oldTPlayer == null )
            return;
        if( oldTPlayer.@public == null )
            return;
        if( mTPlayer == null )
            return;
        if( mTPlayer.@public == null )
            return;
        if( oldTPlayer.@public.level == mTPlayer.@public.level )
            return;
        PlayerPrefs.SetInt(FileSaveUtil.lobbyReloadPref, mTPlayer.@public.level);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// With checkDefault, four fixed IDs always count as owned. Otherwise the first entry with this
    /// ID and a positive count decides, and it is valid only while untilAt is later than the
    /// current time. Zero-count entries are skipped, so a later duplicate entry can still match.
    /// </summary>
    public bool hasValidItem(int itemID, bool checkDefault = false) {
        if( checkDefault ) {
            if( itemID == 107 || itemID == 201 || itemID == 200 || itemID == 7000 ) {
                return true;
            }
        }
        List<TItem> items = mTPlayer.@private.items;
        if( items == null ) {
            return false;
        }
        long time = (long)Utility.getTime();
        for( int i = 0; i < items.Count; i++ ) {
            TItem item = items[i];
            if( item.dataID == itemID ) {
                if( item.count <= 0 ) {
                    continue;
                }
                return item.untilAt > time;
            }
        }
        return false;
    }

    /// <summary>
    /// The default list here omits 7000, unlike hasValidItem. An item counts as infinite when its
    /// remaining time is at least 8760 hours. For example, 40,000,000 seconds left is about 11,111
    /// hours, so this returns true. The expiry is read from GameManager's player rather than from
    /// this instance.
    /// </summary>
    public bool hasInfiniteItem( int itemID, bool checkDefault = false ) {
        if( checkDefault ) {
            if( itemID == 107 || itemID == 201 || itemID == 200 ) {
                return true;
            }
        }
        if( !hasValidItem(itemID, false) ) {
            return false;
        }
        MyPlayer player = GameManager.Get().myPlayer;
        double num = player.getItem(itemID).untilAt - Utility.getTime();
        return num / 3600.0 >= 8760.0;
    }

    public bool hasValidEmblem( int id ) {
        List<TEmblem> emblems = mTPlayer.@private.emblems;
        for( int i = 0; i < emblems.Count; i++ ) {
            if( emblems[i].dataID == id ) {
                // A createdAt of -1 or lower marks an emblem that is listed but not earned.
                if( emblems[i].createdAt <= -1L ) {
                    continue;
                }
                return true;
            }
        }
        return false;
    }
    
    public long getEmblemCreatedAt( int id ) {
        List<TEmblem> emblems = mTPlayer.@private.emblems;
        for( int i = 0; i < emblems.Count; i++ ) {
            if( emblems[i].dataID == id ) {
                return emblems[i].createdAt;
            }
        }
        // Returns 0 when no emblem has this ID.
        return 0L;
    }

    public bool isCurrentEmblem( int id ) {
        // ID 1000 matches any current emblem from 1001 to 1008.
        if( id == 1000 ) {
            if( this.mTPlayer.@private.currentEmblem.dataID <= 1008 ) {
                if( this.mTPlayer.@private.currentEmblem.dataID >= 1001 ) {
                    return true;
                }
            }
        }
        return this.mTPlayer.@private.currentEmblem.dataID == id;
    }
    
    public float getEmblemAcheivRatio( int id ) {
        List<TEmblem> emblems = this.mTPlayer.@private.emblems;
        for( int i = 0; i < emblems.Count; i++ ) {
            if( emblems[i].dataID == id ) {
                // Progress as a fraction, for example 3 of 4 gives 0.75. Returns 0 when the emblem
                // is absent.
                return (float)emblems[i].currValue / (float)emblems[i].condValue;
            }
        }
        return 0f;
    }

    /// <summary>
    /// Returns the first entry with a matching ID, even if its count is zero or it has expired.
    /// </summary>
    public TItem getItem( int itemID ) {
        List<TItem> items = mTPlayer.@private.items;
        if( items == null ) {
            return null;
        }
        for( int i = 0; i < items.Count; i++ ) {
            TItem item = items[i];
            if( item.dataID == itemID ) {
                return item;
            }
        }
        return null;
    }

    public TEventItem GetEventItem(int itemID, int eventID) {
        List<TEventItem> eventItems = this.mTPlayer.@private.eventItems;
        if( eventItems == null ) {
            return null;
        }
        for( int i = 0; i < eventItems.Count; i++ ) {
            TEventItem tEventItem = eventItems[i];
            // An entry matches only when both the event ID and the item ID agree.
            if( tEventItem.eventID == eventID && tEventItem.dataID == itemID ) {
                return tEventItem;
            }
        }
        return null;
    }

    public void handleGetFriendsResult(GetFriendsResult ll) {
        tfriends = ll.players;
    }

}
