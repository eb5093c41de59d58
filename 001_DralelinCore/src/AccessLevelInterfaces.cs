using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Dralelin.Core
{
    #region IAccessLevelSerializer *******************************************************

    /// <summary>
    /// Access level config is encoded per module, like cards and groups.
    /// </summary>
    public interface IAccessLevelSerializer : IHWMappedEntitySerializer<AccessLevel>
    {
        byte[] SerializeConfig(AccessLevel aEntity, Guid aModuleId);

        /// <summary>
        /// Decoding also gives back the partition mappings, using aModuleForPartitions to resolve
        /// partitions and aParentModuleId for the owning module.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(
            IntPtr aPointer, uint aDataSize, AccessLevel aEntity, out List<AccessLevelPartitionMapping> aPartitionMappingList, Module aModuleForPartitions, Guid aParentModuleId);
    }

    #endregion

    #region IAccessLevelUpdater ********************************************************

    /// <summary>
    /// The optional flags default to updating the global access level, so callers must opt out on
    /// purpose.
    /// </summary>
    [ServiceContract]
    public interface IAccessLevelUpdater : ITemplateUpdater<AccessLevel>
    {
        /// <summary>
        /// Créer un niveau d'accès
        /// </summary>
        /// <param name="aEntity">Niveau d'accès à créer</param>
        /// <param name="aPartitionMappingList">Partition associées au niveau d'accès pour les dépendances</param>
        /// <param name="aUpdateAccessLevelGlobal">Pour contrôler la mise à jour du niveau d'accès global</param>
        [OperationContract(Name = "CreateWithPartitionMappings")]
        void Create(AccessLevel aEntity, List<AccessLevelPartitionMapping> aPartitionMappingList, AuthorInfo aAuthor, bool aUpdateAccessLevelGlobal = true, bool aDefaultEntity = false);

        /// <summary>
        /// Créer un niveau d'accès
        /// </summary>
        /// <param name="aEntity">Niveau d'accès à créer</param>
        /// <param name="aPartitionMappingList">Partition associées au niveau d'accès pour les dépendances</param>
        [OperationContract(Name = "CreateWithTransactionList")]
        void Create(AccessLevel aEntity, List<AccessLevelPartitionMapping> aPartitionMappingList, AuthorInfo aAuthor, ref TransactionList entitiesUpdated);

        /// <summary>
        /// Mettre à jour un niveau d'accès
        /// </summary>
        /// <param name="aEntity">Niveau d'accès à mettre à jour</param>
        /// <param name="aPartitionMappingList">Partition associées au niveau d'accès pour les dépendances</param>
        /// <param name="aUseStatelessSession">Obsolete, use aDoNotPublish parameter</param>
        /// <param name="aUpdateAccessLevelGlobal">Pour contrôler la mise à jour du niveau d'accès global</param>
        [OperationContract(Name = "UpdateWithPartitionMappings")]
        void Update(AccessLevel aEntity, List<AccessLevelPartitionMapping> aPartitionMappingList, AuthorInfo aAuthor, bool aUseStatelessSession = false, bool aDoNotPublish = false, bool aUpdateAccessLevelGlobal = true);

        /// <summary>
        /// Met à jour l'entrée de niveau d'accès global dans la base de données globale en fonction de toutes les entrées de
        /// niveau d'accès ayant la même fiche magnétique (utilise le niveau d'accès global en paramètre)
        /// </summary>
        /// <param name="aEntity">Niveau d'accès global dont il faut mettre à jour l'entrée globale</param>
        [OperationContract]
        void UpdateAccessLevel(AccessLevelGlobal aEntity, AuthorInfo aAuthor);

        /// <summary>
        /// Efface une entrée de niveau d'accès dans la base de données et supprime toutes les entrées de niveau d'accès
        /// associées aux modules.
        /// </summary>
        /// <param name="aEntity">Niveau d'accès à effacer</param>
        [OperationContract]
        void DeleteAccessLevel(AccessLevelGlobal aEntity, AuthorInfo aAuthor);

        /// <summary>
        /// Remplace le niveau d'accès dans la base de données principale avec celle venant du module.
        /// </summary>
        /// <param name="aModuleEntity">Le niveau d'accès du module</param>
        /// <param name="aDbEntity">Le niveau d'accès de la base de données principale</param>
        /// <param name="aPartitionMappingList">Liste des associations entre les groupes de partitions et les niveaux d'accès</param>
        [OperationContract]
        void ReplaceMaster(AccessLevel aModuleEntity, AccessLevel aDbEntity, List<AccessLevelPartitionMapping> aPartitionMappingList, AuthorInfo aAuthor);

        /// <summary>
        /// Remplace le niveau d'accès dans la base de données du sous-module avec la version dans la base de données principale
        /// </summary>
        /// <param name="aModuleEntity">Le niveau d'accès du module</param>
        /// <param name="aDbEntity">Le niveau d'accès de la base de données principale</param>
        /// <param name="aPartitionMappingList">Liste des associations entre les groupes de partitions et les niveaux d'accès</param>
        [OperationContract]
        void ReplaceSubModule(AccessLevel aModuleEntity, AccessLevel aDbEntity, List<AccessLevelPartitionMapping> aPartitionMappingList, AuthorInfo aAuthor);

        /// <summary>
        /// Met à jour la table des niveaux d'accès par défaut à partir des entité contenue dans le contexte de Larmes
        /// </summary>
        [OperationContract]
        void CreateDefaultEntities();
    }

    #endregion
}
