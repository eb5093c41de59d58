/*
 * Input contact states 0 to 5, with Unknown set apart at 0xFF.
 */
namespace Dralelin.Core
{
	public enum InputContactStatusEnum : int
	{
		Breach = 0,
		Normal = 1,
		Short = 2,
		Cut = 3,
		Mask = 4,
		Trouble = 5,
		Unknown = 0xFF
	}
}
