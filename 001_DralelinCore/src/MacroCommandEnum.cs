/*
 * Macro command values; the counter and timer command enums each start at 0, with Reset and Stop
 * respectively.
 */
namespace Dralelin.Core
{
	public enum MacroCommandEnum
	{ 
		SendTest = 0
	}


	public enum MacroCounterCommandEnum
	{
        Reset = 0,
		Increment = 1,
		Decrement = 2,
		ReloadValue = 3,
		SetValue = 4
	}

	public enum MacroTimerCommandEnum
	{
        Stop = 0,
		Start = 1,
		ReloadValueAndStart = 2,
		SetValueAndStart = 3
	}

}
