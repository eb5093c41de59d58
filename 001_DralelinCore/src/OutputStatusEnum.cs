/*
 * Output states 0 to 2, with Unknown at 0xff.
 */
namespace Dralelin.Core
{
	public enum OutputStatusEnum
	{
		Off = 0,
		On = 1,
        Flashing = 2,
        Unknown = 0xff,
	}
}
