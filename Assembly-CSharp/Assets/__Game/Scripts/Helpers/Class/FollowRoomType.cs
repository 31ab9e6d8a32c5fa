/// <summary>
/// Two choices, ID or TYPE, where ID is the default value 0.
/// </summary>
public enum FollowRoomType
{
    ID,
    TYPE
}
