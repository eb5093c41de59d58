using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using Dralelin.Core;
using System.ComponentModel;
using System.Threading;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Base class for View-Model List objects.
    /// Inherits from Observable Collection that is used to update
    /// the entity view.
    /// Moreover, it also implements <see cref="IViewModelListSelector"/>
    /// used by the standalone Editor to allow full binding
    /// from caller and Standalone Editor.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BaseViewModelList<T> : ObservableCollection<T>, IViewModelListSelector
        where T : IViewModel
    {
        /// <summary>
        /// This method is used to populate the BaseViewModelList list
        /// with the Business layer ViewModel.
        /// </summary>
        protected abstract void Populate();

        /// <summary>
        /// This method is used to return the Max Capacity
        /// for this list, i.e. the maximum number of entities
        /// that must be stored.
        /// </summary>
        public abstract UInt32 MaxCapacity { get; }

        // Context of the thread that created the list, used to reach the GUI thread.
        private readonly SynchronizationContext mGuiContext = SynchronizationContext.Current;

        // Constructor
        protected BaseViewModelList()
        {
        }


        /// <summary>
        /// This property is used by the service which populates the entities.
        /// List of properties which will be used for queries step.
        /// </summary>
        protected virtual List<String> SortProperties
        {
            // A new empty list is returned on every call, so no sort properties are set by
            // default.
            get { return new List<String>(); }
        }

        protected virtual ListSortDirection SortDirection
        {
            get { return ListSortDirection.Ascending; }
        }

        /// <summary>
        /// This method is used to return the main SynchronizationContext
        /// that is the GUI dispatcher.
        /// </summary>
        protected SynchronizationContext GuiDispathcher
        {
            // Reads the SynchronizationContext of whatever thread calls it. It is the GUI context
            // only when it is read on the GUI thread.
            get { return SynchronizationContext.Current; }
        }

        /// <summary>
        /// This method is used by inherited classes to set the Sort mechanism
        /// of the view (the ListView object).
        /// </summary>
        public void SetViewSort()
        {
        }

        /// <summary>
        /// This method is used to be notified by the framework when an asyn-message
        /// can be sent (or a new Thread must be spawned) to the GUI dispatcher.
        /// The parameter is the delegate to be executed.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        protected void GuiBeginInvoke(Delegate method, params Object[] args)
        {
            // Posts the delegate to the context captured at construction. Runs it at once when
            // already on that context or when no context was captured.
            SynchronizationContext context = mGuiContext;
            if (context == null || context == SynchronizationContext.Current)
            {
                method.DynamicInvoke(args);
            }
            else
            {
                context.Post(state => method.DynamicInvoke(args), null);
            }
        }

        /// <summary>
        /// This method is used to be notified by the framework when an sync-message
        /// can be sent to the GUI dispatcher.
        /// The parameter is the delegate to be executed.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        protected void GuiInvoke(System.Delegate method, params Object[] args)
        {
            // Runs the delegate at once, on the calling thread.
            method.DynamicInvoke(args);
        }

        #region Selected Item, Selected Items Properties
        int mSelectedIndex;

        /// <summary>
        /// This property is the getter the selected item index
        /// of the selected item into the list.
        /// </summary>
        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set
            {
                // Nothing checks the value against Count, and the event is raised even when the
                // value is unchanged.
                mSelectedIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedIndex"));
            }
        }

        object mSelectedItem;

        /// <summary>
        /// This property is the getter the selected item of the list,
        /// which is the list displayed into the view control.
        /// </summary>
        public object SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                mSelectedItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedItem"));
            }
        }

        string mSelectedValuePath;

        public string SelectedValuePath
        {
            get { return mSelectedValuePath; }
            set
            {
                mSelectedValuePath = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SelectedValuePath"));
            }
        }

        object mSelectedValue;

        public object SelectedValue
        {
            get { return mSelectedValue; }
            set
            {
                mSelectedValue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SelectedValue"));
            }
        }

        IList mSelectedItems;

        /// <summary>
        /// This property is the getter the selected items (a list of selected items)
        /// of the list, which is the list displayed into the view control.
        /// </summary>
        public System.Collections.IList SelectedItems
        {
            get { return mSelectedItems; }
            set
            {
                mSelectedItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedItems"));
            }
        }
        #endregion

        /// <summary>
        /// This method is used to set if the list has some
        /// changes to be updated.
        /// </summary>
        public virtual bool HasChanges { get; protected set; }

        /// <summary>
        /// This method is used to be notified by the framework when the session
        /// is reloaded (i.e. the application Core is reloaded).
        /// It simply calls the Populate method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SystemRoleChangedHandler(object sender, EventArgs e)
        {
            // Clears nothing first. Called without SystemRoleChangingHandler, Populate adds
            // entries on top of the existing ones.
            Populate();
        }

        /// <summary>
        /// This method is used to be notified by the framework when the session
        /// is reloaded (i.e. the application Core is reloaded).
        /// It simply clears the items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SystemRoleChangingHandler(object sender, EventArgs e)
        {
            ClearItems();
        }

        /// <summary>
        /// This method is used to set the refresh mechanism on the
        /// GUI thread. It calls the "SystemRoleChangedHandler" method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _SystemRoleChangedHandler(object sender, EventArgs e)
        {
            // GuiBeginInvoke posts the delegate to the context captured when the list was created.
            GuiBeginInvoke(new EventHandler(SystemRoleChangedHandler), sender, e);
        }

        /// <summary>
        /// This method is used to set the refresh mechanism on the
        /// GUI thread. It calls the "SystemRoleChangingHandler" method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _SystemRoleChangingHandler(object sender, EventArgs e)
        {
            GuiBeginInvoke(new EventHandler(SystemRoleChangingHandler), sender, e);
        }

        /// <summary>
        /// Clears the list and disposes the items.
        /// </summary>
        protected override void ClearItems()
        {
            // Disposes previously used resource.
            foreach (object item in this)
            {
                // Items are disposed before the base clears the list, so the Reset notice
                // announces items that are already disposed.
                if (item is IDisposable)
                {
                    (item as IDisposable).Dispose();
                }
            }
            // Calls the base class Clear items.
            base.ClearItems();
        }

        /// <summary>
        /// Deletes all the entities from the list.
        /// </summary>
        public virtual void DeleteAll()
        {
            ClearItems();
        }

        /// <summary>
        /// This method is used to set if the list has some
        /// changes to be updated, when the underline collection is changed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Set before the event is raised, and any exception from handlers is swallowed. A
                // failing listener therefore neither stops the change nor leaves HasChanges unset.
                HasChanges = true;
                base.OnCollectionChanged(e);
            }
            catch
            {
            }
        }

        #region IDisposable Implementation
        private bool mDisposed;

        /// <summary>
        /// This method is used to check if the resources
        /// have been released.
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (mDisposed)
                throw new ObjectDisposedException(this.GetType().ToString());
        }

        /// <summary>
        /// This method is used by client to release resources.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose does nothing. mDisposed is set in finally, so even a Dispose that
            // throws is never retried.
            if (mDisposed)
            {
                return;
            }
            try
            {
                Dispose(true);
            }
            finally
            {
                mDisposed = true;
            }
        }

        // Free the resources from client or Dispose() method.
        // Derived class should override (and call the base version too).
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the resources for each item into the list.
                foreach (object item in this)
                {
                    // Items are disposed but stay in the list.
                    if (item is IDisposable)
                    {
                        (item as IDisposable).Dispose();
                    }
                }
            }
        }
        #endregion
    }
}
