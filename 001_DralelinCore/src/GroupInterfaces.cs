using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    #region IAccessLevelGroupSerializer ****************************************

    /// <summary>
    /// Group config is keyed by module, so the same group may encode differently per module.
    /// </summary>
    public interface IAccessLevelGroupSerializer : IHWMappedEntitySerializer<AccessLevelGroup>
    {
        byte[] SerializeConfig(AccessLevelGroup aEntity, Guid aModuleId);

        /// <summary>
        /// Besides the state, decoding returns the ids of the access levels the group refers to, so
        /// the caller can resolve those links.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, AccessLevelGroup aEntity,
                                            out List<Guid> aAccessLevelIdList, Guid aModuleId);
    }

    #endregion

    #region IAccessLevelGroupUpdater *******************************************************

    /// <summary>
    /// Create and Update take the access level ids apart from the entity so dependencies can be
    /// tracked.
    /// </summary>
    [ServiceContract]
    public interface IAccessLevelGroupUpdater : ITemplateUpdater<AccessLevelGroup>
    {
        /// <summary>
        /// Créer un groupe de niveau d'accès
        /// </summary>
        /// <param name="aEntity">Groupe de Niveau d'accès à créer</param>
        /// <param name="aAccessLevelIds">Id des Niveaux d'accès associés pour les dépendances</param>
        [OperationContract(Name = "CreateWithAccessLevels")]
        void Create(AccessLevelGroup aEntity, List<Guid> aAccessLevelIds, AuthorInfo aAuthor);

        /// <summary>
        /// Créer un groupe de niveau d'accès
        /// </summary>
        /// <param name="aEntity">Groupe de Niveau d'accès à créer</param>
        /// <param name="aAccessLevelIds">Id des Niveaux d'accès associés pour les dépendances</param>
        [OperationContract(Name = "CreateWithTransactionList")]
        void Create(AccessLevelGroup aEntity, List<Guid> aAccessLevelIds, AuthorInfo aAuthor, ref TransactionList entitiesUpdated);

        /// <summary>
        /// Mettre à jour un groupe de niveau d'accès
        /// </summary>
        /// <param name="aEntity">Groupe de Niveau d'accès à mettre à jour</param>
        /// <param name="aAccessLevelIds">Id des Niveaux d'accès associés pour les dépendances</param>
        /// <param name="aUseStatelessSession">Obsolete, utiliser aDoNotPublish</param>
        [OperationContract(Name = "UpdateWithAccessLevels")]
        void Update(AccessLevelGroup aEntity, List<Guid> aAccessLevelIds, AuthorInfo aAuthor, bool aUseStatelessSession = false, bool aDoNotPublish = false);

        /// <summary>
        /// Met à jour la table des groupes de niveaux d'accès par défaut à partir des entité contenue dans le contexte de Larmes
        /// </summary>
        [OperationContract]
        void CreateDefaultEntities();
    }

    #endregion
}
