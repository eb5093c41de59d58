using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    /// <summary>
    /// Matching rule used to select which entities a registered delegate should be notified about.
    /// </summary>
    public interface ICriteria<E> where E: class
    {
        /// <summary>
        /// Checks if the element meets the criteria.
        /// </summary>
        /// <param name="aElement">The element to evaluate.</param>
        /// <returns>True if the element meets the criteria, false otherwise</returns>
        bool IsCriteriaMeet(E aElement);

        /// <summary>
        /// Returns the list of objects that meet the criteria.
        /// </summary>
        /// <param name="aElements">The list of objects to check.</param>
        /// <returns>The list of objects that meet the criteria.</returns>
        List<E> MeetCriteria(List<E> aElements);

        /// <summary>
        /// Checks whether two objects are totally exact (composition)
        /// </summary>
        /// <param name="aSrc">The object to compare.</param>
        /// <returns>True if are identical, false otherwise</returns>
        bool IsEqual(ICriteria<E> aSrc);

        /// <summary>
        /// Returns the string representation of the object
        /// </summary>
        /// <returns>The string representation of the object</returns>
        string ToString(E aElement);
    }
}
