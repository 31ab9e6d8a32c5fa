/// <summary>
/// Unit kinds numbered from 0: PLAYER, NPC, then MONSTER.
/// </summary>
public enum UnitType
{
	PLAYER,
	NPC,
	MONSTER,
}
