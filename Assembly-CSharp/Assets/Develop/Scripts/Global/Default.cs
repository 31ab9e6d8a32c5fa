/*
 * Nested constant tables of image names, format strings and string keys, grouped by where the game
 * uses them.
 */
namespace Global
{
	public static class Default
	{
		public static class Global
		{
			/// <summary>
			/// A format string with one placeholder, so formatting it with 3 gives img_mark_s3.
			/// </summary>
			public const string EMBLEM_IMG_PATH = "img_mark_s{0}";
			public const string TEXTURE_HOT_TIME_COMBINE = "TEXTURE_HOT_TIME_COMBINE";
			public const string RANKING_SERVER_URL = "http://www.game.example/ranking/";
			public const string EFFECT_SPECIAL = "RARE_";
		}

		public static class Emblem
		{
			public static class DEFAULT
			{
				public const string NAME = "ic_null";
			}
		}

		/// <summary>
		/// Under COMMON the values differ from the names (CMD_OK holds OK); in POST and LOBBY each
		/// value repeats its constant's name.
		/// </summary>
		public static class UIStrings
		{
			public static class COMMON
			{
				public const string CMD_OK = "OK";
				public const string CMD_CANCEL = "CANCEL";
			}

			public static class POST
			{
				public const string CONFESSION_QUESTION = "CONFESSION_QUESTION";
			}

			public static class SCENE
			{
				public static class LOBBY
				{
					public const string TEXT_HOTHIME_EXPBONUS = "TEXT_HOTHIME_EXPBONUS";
					public const string TEXT_HOTHIME_GOLDBONUS = "TEXT_HOTHIME_GOLDBONUS";
					public const string TEXT_LADDER_LEAGUE_POINTS = "TEXT_LADDER_LEAGUE_POINTS";
					public const string TEXT_LADDER_NO_DATA = "TEXT_LADDER_NO_DATA";
					public const string TEXT_LADDER_RANKING = "TEXT_LADDER_RANKING";
					public const string TEXT_LADDER_UNRATED = "TEXT_LADDER_UNRATED";
				}
			}
		}
	}
}
