/*
 * Input power state: Normal is 0 and LowBattery is 1.
 */
namespace Dralelin.Core
{
	public enum InputPowerStatusEnum : int
	{
		Normal = 0,
		LowBattery = 1,
	}
}
