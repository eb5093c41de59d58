/*
 * Reader LED colour modes numbered 0 to 2.
 */
namespace Dralelin.Core
{
	public enum ReaderLedColorEnum
	{
        RedGreen = 0,
        Multicolored = 1,
        Digitag_F = 2
	}
}
