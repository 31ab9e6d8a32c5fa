/// <summary>
/// String constants for sprite actions, where the idle and dash entries reuse MovableUnit's
/// constants, so they match them.
/// </summary>
public static class SpriteAction
{
	public const string ENABLE = "enable";
	public const string FIXED = "fixed";
	public const string ACTION_IDLE = MovableUnit.IDLE_ACTION_NAME;
	public const string ACTION_DASH = MovableUnit.DASH;
}
