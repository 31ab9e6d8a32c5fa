/// <summary>
/// Mode numbers mapped onto Constants.Mode values with one literal 24, a unit tag enum whose NONE
/// is -1, and a table of action names.
/// </summary>
public enum ModeType
{
    MODE_CTF = Constants.Mode.OCCUPATION,
    MODE_TOWER_DEFENSE = Constants.Mode.DEFENSE,
    MODE_BOX = Constants.Mode.WAREHOUSE,
    MODE_24 = 24,
    MODE_HIDE_SEEK = Constants.Mode.CA_BOMBERMAN,
    MODE_BATTLE_ROYAL = Constants.Mode.NOMNOMNOM,
}

public enum UnitTag
{
    UNIT_TAG_NONE = -1,
    UNIT_TAG_FRIENDLY = Constants.EnemyTag.AOONI,
}

public static class ActionName
{
    public const string ATTACK = "attack";
    public const string START = MovableUnit.START;
    public const string SPECIAL_ACTION = "special";
}
