/*
 * The contract of the service that manages modules. It covers starting and stopping sync,
 * replacing modules and expanders with matching validators, and connection, online and sync state
 * per module or overall. It also covers offline programming mode and event synchronization. The
 * first five methods carry no OperationContract, so they are not part of the WCF contract and can
 * only be reached by calling the interface directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract()]
    public interface IModuleManager : IServiceInterface
    {
        void StopSync(Module aModule);

        /// <summary>
        /// All three flags default to false; C# supplies the defaults at the call site, so a caller
        /// that omits them passes false for each.
        /// </summary>
        void StartSync(Module aModule, Boolean resyncAll = false, Boolean aForce = false, Boolean aGlobalOnly = false);

        void SynchronizeAllAccessLevels();

        void OnRestoreDatabase();

        void SyncSourceFromUser(ModuleManagerInfo UserAnswer);

        [OperationContract()]
        void ReplaceModule(Module aOldModule, SiteConnection aReplacingConnection, AuthorInfo aAuthor);

        /// <summary>
        /// Takes the same old module and connection as ReplaceModule, but no author, and answers
        /// with a Boolean that a caller can check before replacing.
        /// </summary>
        [OperationContract()]
        Boolean ValidateReplaceModule(Module aOldModule, SiteConnection aReplacingConnection);

        [OperationContract()]
        void ReplaceExpander(Module aOldModule, Module aReplacingModule, AuthorInfo aAuthor);

        /// <summary>
        /// The same pairing for expanders; here both sides are Modules rather than a module and a
        /// connection.
        /// </summary>
        [OperationContract()]
        Boolean ValidateReplaceExpander(Module aOldModule, Module aReplacingModule);

        /// <summary>
        /// Get all modules from database and get there connection's serial number
        /// for update all existing connection at Module Manager or 
        /// for initialize all connection for Module Manager after restart
        /// </summary>
        [OperationContract()]
        List<SerialNumber> RetrieveAllConnectionSerialNumber();

        [OperationContract()]
        void DeleteModuleIndication(Module aModule);

        [OperationContract()]
        Boolean IsSynchronizing(Module aModule);

        /// <summary>
        /// Like the other Are* members, this takes no module argument, unlike its Is* counterparts.
        /// </summary>
        [OperationContract()]
        Boolean AreSynchronizing();

        [OperationContract()]
        Boolean IsSynchronizerCompleted(Guid aModuleId);

        [OperationContract()]
        Boolean IsSynchronizerSucceed(Guid aModuleId);

        [OperationContract()]
        Boolean AreSynchronizersCompleted();

        [OperationContract()]
        Boolean IsEntityReady4CRUD(EntityTypeEnum aEntityType);

        [OperationContract()]
        Boolean IsConnected(Guid aModuleId);

        [OperationContract()]
        Boolean AreConnected();

        [OperationContract()]
        void AddConnection(SiteConnection aSiteConnection);

        [OperationContract()]
        void CloseAllConnection();

        [OperationContract()]
        Boolean IsOnline(Guid aModuleId);

        [OperationContract()]
        Boolean AreOnline();

        /// <summary>
        /// An overload of AreOnline filtered by product name, family and id that returns an Int32
        /// instead of a Boolean. It needs its explicit name because the operations of one WCF
        /// contract must have distinct names.
        /// </summary>
        [OperationContract(Name = "AreOnlineByProduct")]
        Int32 AreOnline(String aProductName, UInt16 aProductFamily, UInt16 aProductId);

        [OperationContract()]
        Boolean IsMasterControllerReady();

        [OperationContract()]
        Boolean IsMasterControllerOnline();

        [OperationContract()]
        Boolean IsRestoredFromDatabase();

        [OperationContract()]
        Boolean ModuleManagerSynchronizersNeedToBeUpdated(Guid aModuleId);

        [OperationContract()]
        void ModuleManagePollMasterModule();

        [OperationContract()]
        void ResyncAllEntities(Guid aModuleId);

        [OperationContract()]
        ModuleConversionTypeEnum GetModuleConversionType(String aOldProductCode, String aProductCode);

        [OperationContract()]
        Boolean IsOfflineProgrammingMode();

        /// <summary>
        /// The setter paired with IsOfflineProgrammingMode above.
        /// </summary>
        [OperationContract()]
        void SetOfflineProgrammingMode(Boolean aOfflineProgrammingMode);

        [OperationContract()]
        void Reconnect(SiteConnection aSiteConnection);

        [OperationContract()]
        void UpdateConnection();

        /// <summary>
        /// aQueryCount defaults to 25000 when the caller omits it.
        /// </summary>
        [OperationContract()]
        void SynchronizeModuleEvents(SerialNumber aModuleSerialNumber, UInt32 aQueryCount = 25000);

        [OperationContract()]
        void AbortEventSynchronization();

        /// <summary>
        /// Returns a Boolean outcome for deleting the child modules of the given parent module.
        /// </summary>
        [OperationContract()]
        Boolean DeleteAllChildModules(Module aParentModule);
    }
}
