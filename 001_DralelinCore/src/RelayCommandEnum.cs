/*
 * Relay commands 0 to 4; value 2 is TimedLatchOn, where OutputCommandEnum has LatchFlash.
 */
namespace Dralelin.Core
{
	public enum RelayCommandEnum
	{
		LatchOff = 0,
		LatchOn = 1,
		TimedLatchOn = 2,
		GlobalizeEvents = 3,
		UnglobalizeEvents = 4
	}
}
