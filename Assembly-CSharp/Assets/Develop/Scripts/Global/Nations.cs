/*
 * Nation choices; NONE comes last, after the eight nations.
 */
namespace Global
{
	public enum Nations
	{
		KOREA,
		USA,
		JAPAN,
		GERMANY,
		TAIWAN,
		SPAIN,
		CHINA,
		RUSSIAN,
		NONE
	}
}
