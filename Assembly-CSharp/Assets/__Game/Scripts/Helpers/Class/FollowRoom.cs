/*
 * Data holder for a room to follow: server and room ids, secret flags, follow mode and channel
 * type.
 */
using UnityEngine;

public class FollowRoom
{
    public int serverID = -1;
    public FollowRoomType followRoomType;
    public int type;
    public long roomID;
    public bool ignoreScret, hasSecret;

    public FollowRoom(int serverID, long roomID, bool ignoreScret, bool hasSecret = false, FollowRoomType followRoomType = FollowRoomType.ID, int channelType = 0)
    {
        this.serverID = serverID;
        this.roomID = roomID;
        this.ignoreScret = ignoreScret;
        this.hasSecret = hasSecret;
        this.followRoomType = followRoomType;
        // channelType is stored in the field named type. By default the follow mode is ID and the
        // channel is 0.
        type = channelType;
    }
}
