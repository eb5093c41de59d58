/*
 * Replacement progress: 1 to 5 are Must steps, and 6 to 13 pair each Restoring state (even) with
 * its Restored state, one higher.
 */
namespace Dralelin.Core
{
    public enum ModuleReplacementStateEnum
    {
        NoReplacement = 0,
        MustRestore = 1,
        MustForceWrite = 2,
        MustDelete = 3,
        MustForceRead = 4,
        MustForceWriteToExpander = 5,
        RestoringToFactoryDefault = 6,
        RestoredToFactoryDefault = 7,
        RestoringMasterController = 8,
        RestoredMasterController = 9,
        RestoringIPConnection = 10,
        RestoredIPConnection = 11,
        RestoringIPClients = 12,
        RestoredIPClients = 13
    }
}
