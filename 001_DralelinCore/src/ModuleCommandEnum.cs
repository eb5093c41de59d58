/*
 * Module commands take 0 to 6 with no member at 5, then a separate run from 0x100 to 0x105.
 */
namespace Dralelin.Core
{
	public enum ModuleCommandEnum
	{
		Reboot = 0,
		RestoreDefaults = 1,
		ResetBootloader = 2,
		Locate = 3,
		StopLocate = 4,
        RestoreDefaultsAndNetworkSettings = 6,
		ShowUpdateFirmwareView = 0x100,
		ShowSystemStatus = 0x101,
		ShowModuleRequest = 0x102,
		ShowDiagnostic = 0x103,

		RefreshStatusStarted = 0x104,
		RefreshStatusStopped = 0x105
    }
}
