/*
 * Contracts exposing a collection, its unsigned capacity limit, and a check whether an object may
 * be inserted.
 */
using System.Collections;
using System.Collections.Generic;

 
namespace Dralelin.Core.BusinessModel
{
    public interface IBusinessLayerViewModelList
    {
        ICollection GetCollection();
        bool CanInsertIntoCollection(object aObj);
        uint MaxCapacity { get;  }
    }

    public interface IBusinessLayerViewModelList<E> : IBusinessLayerViewModelList
    {
        ICollection<E> GetECollection();
        /// <summary>
        /// Implementers must also supply the inherited object-typed overload.
        /// </summary>
        bool CanInsertIntoCollection(E aObj);
    }
}
