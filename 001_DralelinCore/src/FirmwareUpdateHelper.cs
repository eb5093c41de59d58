/*
 * Reads and writes the firmware-update fields of a Module entity, fetched by id through the
 * IDBEntityProvider from ServiceLocator: two sync states, an install mode, an update start time,
 * and the product name, version, revision and build to install. Every method loads the module
 * afresh. Getters fall back to a default when the id matches no module, and setters do nothing in
 * that case. Setters change the entity and commit it only when module.UpdateState() returns true,
 * so each setter call is its own load-and-commit round trip, with no state kept between calls.
 */
using System;
using Dralelin.Core;

namespace Dralelin.Core
{
    public static class FirmwareUpdateHelper
    {
        #region CUF Helpers
        /// <summary>
        /// Returns FirmwareSyncEnum.Default both when the module is missing and when its stored
        /// state really is Default, so callers cannot tell the two apart from this value.
        /// </summary>
        public static FirmwareSyncEnum GetModuleFirmwareCufSyncState(Guid aModuleId)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if(module != null)
            {
                // The entity keeps the state as a byte, and the cast back does not check it: a
                // stored byte that matches no member comes out as an unnamed FirmwareSyncEnum
                // value.
                return (FirmwareSyncEnum)module.FirmwareCufSyncState;
            }
            return FirmwareSyncEnum.Default;
        }

        public static void SetModuleFirmwareCufSyncState(Guid aModuleId, FirmwareSyncEnum aSyncState)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if(module != null)
            {               
                // The state is stored as a byte, so the enum value is narrowed on the way in and
                // widened again by GetModuleFirmwareCufSyncState.
                module.FirmwareCufSyncState = (byte)aSyncState;

                // The commit is skipped when UpdateState returns false, which leaves the
                // assignment above uncommitted.
                if (module.UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(module, AuthorInfo.Empty, false);
                }                
            }
        }
        #endregion
        
        #region PCK Helpers
        public static FirmwareSyncEnum GetModuleFirmwarePckSyncState(Guid aModuleId)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                return (FirmwareSyncEnum)module.FirmwarePckSyncState;
            }
            return FirmwareSyncEnum.Default;
        }

        public static void SetModuleFirmwarePckSyncState(Guid aModuleId, FirmwareSyncEnum aSyncState)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                module.FirmwarePckSyncState = (byte)aSyncState;

                if (module.UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(module, AuthorInfo.Empty, false);
                }
            }
        }

        /// <summary>
        /// Passing null clears the stored start time. Like the other setters, it persists only
        /// through the UpdateState-gated commit.
        /// </summary>
        public static void SetModuleFirmwareUpdateStartTime(Guid aModuleId, DateTime? aDateTime)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                module.FirmwareUpdateStartTime = aDateTime;

                if (module.UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(module, AuthorInfo.Empty, false);
                }
            }
        }

        public static DateTime? GetModuleFirmwareUpdateStartTime(Guid aModuleId)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                return module.FirmwareUpdateStartTime;
            }
            // A null result means either that no module has this id or that the module has no
            // recorded start time.
            return null;
        }



        public static FirmwareInstallModeEnum GetModuleFirmwareInstallMode(Guid aModuleId)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                return (FirmwareInstallModeEnum)module.FirmwareInstallMode;
            }
            return FirmwareInstallModeEnum.Default;
        }

        public static void SetModuleFirmwareInstallMode(Guid aModuleId, FirmwareInstallModeEnum aInstallMode)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                module.FirmwareInstallMode = (byte)aInstallMode;

                if (module.UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(module, AuthorInfo.Empty, false);
                }
            }
        }

        /// <summary>
        /// Both sync states are set on one loaded module and go through a single UpdateState check
        /// and commit. Two separate Set calls would each load and commit on their own.
        /// </summary>
        public static void ResetModuleFirmwareSyncState(Guid aModuleId)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                module.FirmwareCufSyncState = (byte)FirmwareSyncEnum.Default;
                module.FirmwarePckSyncState = (byte)FirmwareSyncEnum.Default;                

                if (module.UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(module, AuthorInfo.Empty, false);
                }
            }
        }

        /// <summary>
        /// Values come back through ref parameters, and when the module is missing none of them is
        /// touched, so callers keep whatever they passed in. For a found module, a null version,
        /// revision or build becomes 0; for example, version 3, revision null and build 1200 give
        /// 3, 0, 1200. The product name is copied as stored, null included.
        /// </summary>
        public static void GetModuleFirmwareVersionToInstall(Guid aModuleId, ref string aProductName, ref byte aVersion, ref byte aRevision, ref uint aBuild)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if(module != null)
            {
                aProductName = module.FirmwareProductNameToInstall;
                if(module.FirmwareVersionToInstall != null)
                {
                    aVersion = (byte)module.FirmwareVersionToInstall;
                }
                else
                {
                    aVersion = 0;
                }

                if(module.FirmwareRevisionToInstall != null)
                {
                    aRevision = (byte)module.FirmwareRevisionToInstall;
                }
                else
                {
                    aRevision = 0;
                }

                if (module.FirmwareBuildToInstall != null)
                {
                    aBuild = (uint)module.FirmwareBuildToInstall;
                }
                else
                {
                    aBuild = 0;
                }
            }
        }

        /// <summary>
        /// All four values are written to the entity before the single UpdateState check and
        /// commit, so they are persisted together or not at all.
        /// </summary>
        public static void SetModuleFirmwareVersionToInstall(Guid aModuleId, string aProductName, byte aVersion, byte aRevision, uint aBuild)
        {
            Module module = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModuleId);
            if (module != null)
            {
                module.FirmwareProductNameToInstall = aProductName;
                module.FirmwareVersionToInstall = aVersion;
                module.FirmwareRevisionToInstall = aRevision;
                module.FirmwareBuildToInstall = aBuild;

                if (module.UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(module, AuthorInfo.Empty, false);
                }
            }
        }
        #endregion
    }
}
