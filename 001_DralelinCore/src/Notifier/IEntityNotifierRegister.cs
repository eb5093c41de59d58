using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core.Notifier
{
    /// <summary>
    /// Service contract for registering delegates that fire when an entity meets a matching rule.
    /// </summary>
    [ServiceContract]
    public interface IEntityNotifierRegister
    {
        /// <summary>
        /// Registers a new watcher.
        /// </summary>
        /// <param name="aCriteria">The criteria that must be meet to invoke the delegate.</param>
        /// <param name="aDelegate">The delegate to invoke.</param>
        [OperationContract]
        void RegisterCriteria(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate);

        /// <summary>
        /// Replaces a given criteria.
        /// </summary>
        /// <param name="aActualCriteria">The actual criteria to replace.</param>
        /// <param name="aNewCriteria">The new criteria.</param>
        [OperationContract]
        void ReplaceCriteria(ICriteria<BaseEntity> aActualCriteria, ICriteria<BaseEntity> aNewCriteria);

        /// <summary>
        /// Replaces a given delegate.
        /// </summary>
        /// <param name="aCriteria">The criteria to check.</param>
        /// <param name="aDelegate">The new delegate.</param>
        /// <returns>True if the criteria exists, false otherwise.</returns>
        [OperationContract]
        bool ReplaceDelegate(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate);

        /// <summary>
        /// Removes a watcher
        /// </summary>
        /// <param name="aCriteria">The criteria to remove</param>
        [OperationContract]
        bool UnregisterCriteria(ICriteria<BaseEntity> aCriteria);

        /// <summary>
        /// Removes a list of watchers
        /// </summary>
        /// <param name="aCriteriaList">The criteria to remove</param>
        [OperationContract(Name = "UnregisterCriteriaList")]
        void UnregisterCriteria(List<ICriteria<BaseEntity>> aCriteriaList);
    }
}
