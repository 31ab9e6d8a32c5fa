/*
 * Language choices; NONE comes last, after the six languages.
 */
namespace Global
{
	public enum Language
	{
		KOREAN,
		ENGLISH,
		JAPANESE,
		GERMAN,
		TAIWANESE,
		SPANISH,
		NONE
	}
}
