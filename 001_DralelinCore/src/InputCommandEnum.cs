/*
 * Commands accepted for an input, numbered 0 to 4.
 */
namespace Dralelin.Core
{
	public enum InputCommandEnum
	{
		GlobalizeEvents = 0,
		UnglobalizeEvents = 1,
		Unbypass = 2,
		Bypass = 3,
        BypassUsingDelay = 4,
    }
}
