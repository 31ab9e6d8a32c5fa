/// <summary>
/// Bit flags for units; CAN_RESPAWN is the lowest bit and can combine with others.
/// </summary>
[System.Flags]
public enum UnitFlag
{
	CAN_RESPAWN = 0x0001,
}
