using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Dralelin.Core;

namespace Dralelin.ViewModel
{
    #region IViewModel
    /// <summary>
    /// Marks a View-Model.
    /// </summary>
    public interface IViewModel
    {
    }
    #endregion

    #region IViewModelTreeSelector
    /// <summary>
    /// Interface for ViewModel tree hierarchy selectors.
    /// </summary>
    public interface IViewModelTreeSelector
    {
        /// <summary>
        /// The currently selected item.
        /// </summary>
        object SelectedItem { get; set; }

        /// <summary>
        /// Indicates if there are any relevant changes in the selection.
        /// </summary>
        bool HasChanges { get; }
    }
    #endregion

    #region IViewModelListSelector
    /// <summary>
    /// Interface for ViewModel list selectors.
    /// </summary>
    public interface IViewModelListSelector : IEnumerable, INotifyPropertyChanged
    {
        /// <summary>
        /// The currently selected index.
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// The currently selected item.
        /// </summary>
        object SelectedItem { get; set; }

        /// <summary>
        /// The path of the currently selected value.
        /// </summary>
        string SelectedValuePath { get; set; }

        /// <summary>
        /// The currently selected value.
        /// </summary>
        object SelectedValue { get; set; }

        /// <summary>
        /// Collection of selected viewmodel items.
        /// </summary>
        IList SelectedItems { get; set; }

        /// <summary>
        /// Indicates if there are any relevant changes in the selection.
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Event raised when the collection has changed
        /// </summary>
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }
    #endregion

    #region IViewModelList
    /// <summary>
    /// Interface for list ViewModels.
    /// </summary>
    public interface IViewModelList : IEnumerable, IViewModelListSelector, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Get the 'ValuePropertyName' property for this List ViewModel.
        /// The value path is used in functions like GetItemValue(ViewModel).
        /// </summary>
        /// <returns>The ValueProperty member name.</returns>
        string GetValuePropertyName();

        /// <summary>
        /// Get the 'DisplayMemberPropertyName' property for this List ViewModel.
        /// The value path is used in functions like GetItemValue(ViewModel).
        /// </summary>
        /// <returns>The DisplayMemberPropertyName member name.</returns>
        string GetDisplayPropertyName();

        /// <summary>
        /// The maximum number of items in the viewmodel list.
        /// </summary>
        uint MaxCapacity { get; }

        /// <summary>
        /// Deletes all items in the viewmodel list.
        /// </summary>
        void DeleteAll();

        /// <summary>
        /// Gets the number of items in the list.
        /// </summary>
        int Count { get; }
    }
    #endregion

    #region ISelectableViewModelList
    /// <summary>
    /// Interface for selectable list viewmodels.
    /// </summary>
    public interface ISelectableViewModelList : IViewModelList
    {
        /// <summary>
        /// Assign the specified entity id from the selection.
        /// </summary>
        /// <param name="aEntityId">The entity id.</param>
        void Assign(Guid aEntityId);

        /// <summary>
        /// Unassign the specified entity id from the selection.
        /// </summary>
        /// <param name="aEntityId">The entity id.</param>
        void Unassign(Guid aEntityId);

        /// <summary>
        /// Unassign the specified entity id list from the selection.
        /// </summary>
        /// <param name="aViewModelList">The entities list.</param>
        void Unassign(List<Guid> aViewModelList);

        /// <summary>
        /// List of excluded entities.
        /// </summary>
        List<Guid> ExcludedEntityIds { get; }

        /// <summary>
        /// List of selected entities.
        /// </summary>
        List<Guid> SelectedEntityIds { get; }
    }
    #endregion
}
