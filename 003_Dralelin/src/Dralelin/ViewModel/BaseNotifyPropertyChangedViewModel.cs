/*
 * Raises property-change notifications on the synchronization context captured at construction.
 * Both raise methods copy the event delegate, then post the invocation to that context, or invoke
 * it on the calling thread when none was captured. Construct instances on the thread that must
 * receive notifications.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Dralelin.ViewModel
{
    public abstract class BaseNotifyPropertyChangedViewModel : BaseViewModel, INotifyPropertyChanged
    {
        public BaseNotifyPropertyChangedViewModel()
        {
            // Null on threads without a context, which makes both raise methods call handlers
            // synchronously.
            syncContext = SynchronizationContext.Current;
        }

        private readonly SynchronizationContext syncContext;

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangedEventHandler PropertyChanging;


        /// <summary>
        /// Call this to fire a <see cref="PropertyChanged"/> event.
        /// </summary>
        public virtual void RaisePropertyChanged(string aPropertyName)
        {
            // Copying first stops a handler that unsubscribes after the null check from causing a
            // null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                if (syncContext != null)
                {
                    // Post is asynchronous, so this method returns before handlers run.
                    syncContext.Post(_ =>
                    {
                        handler(this, new PropertyChangedEventArgs(aPropertyName));
                    }, null);
                }
                else
                {
                    handler(this, new PropertyChangedEventArgs(aPropertyName));
                }
            }
        }

        /// <summary>
        /// Call this to fire a <see cref="PropertyChanging"/> event.
        /// </summary>
        protected virtual void RaisePropertyChanging(string aPropertyName)
        {
            // Same copy-then-dispatch rules as RaisePropertyChanged.
            PropertyChangedEventHandler handler = PropertyChanging;
            if (handler != null)
            {
                if (syncContext != null)
                {
                    syncContext.Post(_ =>
                    {
                        handler(this, new PropertyChangedEventArgs(aPropertyName));
                    }, null);
                }
                else
                {
                    handler(this, new PropertyChangedEventArgs(aPropertyName));
                }
            }
        }
    }
}
