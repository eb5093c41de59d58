/*
 * Extends the MacroCommandGroup template updater with create and update operations that also take
 * the group's command list.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IMacroCommandGroupUpdater : ITemplateUpdater<MacroCommandGroup>
    {
        [OperationContract(Name = "CreateWithCommands")]
        void Create(MacroCommandGroup aEntity, IEnumerable<MacroCommandGroupObject> aCommandList, AuthorInfo aAuthor);

        /// <summary>
        /// Both trailing flags default to false. The explicit operation names keep these overloads
        /// apart, because a WCF contract needs a unique name for each operation.
        /// </summary>
        [OperationContract(Name = "UpdateWithCommands")]
        void Update(MacroCommandGroup aEntity, IEnumerable<MacroCommandGroupObject> aCommandList, AuthorInfo aAuthor, Boolean aUseStatelessSession = false, Boolean aDoNotPublish = false);
    }
}
