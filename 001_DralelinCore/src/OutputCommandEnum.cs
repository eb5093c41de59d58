/*
 * Output commands: latch states are 0 to 2, and event globalizing is 3 and 4.
 */
namespace Dralelin.Core
{
	public enum OutputCommandEnum
	{
		LatchOff = 0,
		LatchOn = 1,
        LatchFlash = 2,
		GlobalizeEvents = 3,
		UnglobalizeEvents = 4
	}
}
