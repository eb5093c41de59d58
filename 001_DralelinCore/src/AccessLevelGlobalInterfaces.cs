using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Dralelin.Core
{
    #region IAccessLevelGlobalSerializer *******************************************************

    /// <summary>
    /// Global config takes no module id when encoding, but decoding still needs one.
    /// </summary>
    public interface IAccessLevelGlobalSerializer : IHWMappedEntitySerializer<AccessLevelGlobal>
    {
        byte[] SerializeConfig(AccessLevelGlobal aEntity);

        /// <summary>
        /// aForceUnknownScheduleToNever decides what a schedule the database lacks turns into;
        /// aMissingSchedules is passed by ref so a flag can be raised while decoding.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(
            IntPtr aPointer, uint aDataSize, AccessLevelGlobal aEntity, Guid aModuleId,
            bool aForceUnknownScheduleToNever, ref bool aMissingSchedules
        );
    }

    #endregion

    #region IAccessLevelGlobalUpdater ********************************************************

    /// <summary>
    /// Global entries gather the access levels that share the same magnetic record across modules.
    /// </summary>
    [ServiceContract]
    public interface IAccessLevelGlobalUpdater : ITemplateUpdater<AccessLevelGlobal>
    {
        /// <summary>
        /// Met à jour l'entrée de niveau d'accès globale dans la base de données globale en fonction de toutes les entrées de
        /// niveau d'accès ayant la même fiche magnétique.
        /// </summary>
        /// <param name="aEntity">Niveau d'accès dont il faut mettre à jour l'entrée globale</param>
        /// <param name="aPartitionMappingList">Partition associées au niveau d'accès pour les dépendances</param>
        [OperationContract]
        void UpdateGlobalAccessLevel(AccessLevel aEntity, List<AccessLevelPartitionMapping> aPartitionMappingList, TransactionList aEntitiesUpdated, AuthorInfo aAuthor, bool aDefaultEntity = false);

        /// <summary>
        /// Detruit toutes les entrées inutilisées de la base de données des fiches magnétique.
        /// </summary>
        [OperationContract]
        void DeleteUnusedGlobalAccessLevel();

        /// <summary>
        /// Efface une entrée de niveau d'accès globale dans la base de données et supprime toutes les entrées de niveau d'accès
        /// associées aux modules.
        /// </summary>
        /// <param name="aEntity">Niveau d'accès à effacer</param>
        [OperationContract]
        void DeleteGlobalAccessLevel(AccessLevel aEntity, AuthorInfo aAuthor);

        /// <summary>
        /// Detruit les horaires associées au niveau d'accès global si un niveau d'accès ne les utilisent pas.
        /// </summary>
        [OperationContract]
        void DeleteUnusedGlobalAccessLevelSchedules();

        /// <summary>
        /// Detruit les horaires associées au niveau d'accès global si un niveau d'accès ne les utilisent pas.
        /// </summary>
        /// <param name="aEntity">Niveau d'accès à effacer</param>
        [OperationContract(Name = "DeleteUnusedGlobalAccessLevelSchedulesForEntity")]
        void DeleteUnusedGlobalAccessLevelSchedules(AccessLevel aEntity);

        /// <summary>
        /// Synchronise la base de données des fiches magnétiques et le logiciel
        /// </summary>
        [OperationContract]
        void UpdateAllEntities();
    }

    #endregion
}
