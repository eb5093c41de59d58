/*
 * Language codes run from 0 to 17, and Undefined is -1, outside that run, which the int base type
 * allows.
 */
namespace Dralelin.Core
{
	public enum LanguageEnum : int
	{
		Undefined = -1,
		English = 0,
		French = 1,
		Spanish = 2,
		Chinese = 3,
		Swedish = 4,
		Dutch = 5,
		Italian = 6,
		German = 7,
		Czech = 8,
		Slovak = 9,
		Portuguese = 10,
		Russia = 11,
		Norwegian = 12,
        Danish = 13,
        Romanain = 14,
        Polish = 15,
        FrenchCanadian = 16,
        ChineseTaiwan = 17
	}
}
