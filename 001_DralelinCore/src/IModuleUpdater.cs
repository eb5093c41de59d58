/*
 * Extends the Module template updater with operations that delete a module's entities, either
 * selected entities or a list of entity types, or that delete the module itself.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IModuleUpdater : ITemplateUpdater<Module>
    {
        [OperationContract()]
        void DeleteModuleEntitiesThatDontExists(Module aModule);
        [OperationContract()]
        void DeleteModuleEntities(Module aModule, List<EntityTypeEnum> entities, Boolean aKeepModuleEntityTypeInfo = false, Boolean aDoNotDeleteOfflineProgramming = false, Boolean aDoNotDeleteAccessLevel = false);
        /// <summary>
        /// This name applies to the Delete declaration below despite the blank line, and it keeps
        /// that method distinct within the WCF contract.
        /// </summary>
        [OperationContract(Name = "DeleteModule")]

        void Delete     (Module     aModule, AuthorInfo aAuthor, Boolean aKeepModuleEntityTypeInfo = false);
    }
}
