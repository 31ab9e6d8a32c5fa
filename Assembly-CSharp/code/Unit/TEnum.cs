/// <summary>
/// Nested RoomMode maps plaza to Constants.Mode.PLAZA and fixes bronze medal match at -1.
/// </summary>
public static class TEnum
{
	public static class RoomMode
	{
		public const int RM_PLAZA = Constants.Mode.PLAZA;
		public const int RM_BRONZE_MEDAL_MATCH = -1;
	}
}
