/*
 * Module GUI requests: NoCommand is 0, then five AskUser prompts numbered 1 to 5.
 */
namespace Dralelin.Core
{
	public enum ModuleModuleGuiEnum : int
	{
		NoCommand = 0,
        AskUserSyncSource = 1,
        AskUserSyncMismatch = 2,
        AskUserSyncSourceFactoryDefault = 3,
        AskUserSyncOfflineProgramming = 4,
        AskUserRestoreProgramming = 5,
	}
}
