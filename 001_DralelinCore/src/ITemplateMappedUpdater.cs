/*
 * Adds a type-wide DeleteAll to the per-entity updater contract.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITemplateMappedUpdater<ET> : ITemplateUpdater<ET> where ET : BaseEntity, new()
    {
        /// <summary>
        /// The explicit Name keeps this overload's WCF operation distinct from the inherited
        /// DeleteAll.
        /// </summary>
        [OperationContract(Name = "DeleteAllOfType")]
        void            DeleteAll(AuthorInfo aAuthor);
    }
}
