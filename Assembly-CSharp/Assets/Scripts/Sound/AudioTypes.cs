/// <summary>
/// Holds the audio type name for sound effects as one compile-time string constant.
/// </summary>
public static class AudioTypes
{
	public const string SFX = "Fx";
}
