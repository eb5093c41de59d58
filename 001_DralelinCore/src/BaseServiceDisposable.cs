namespace Dralelin.Core
{
	using System;

	/// <summary>
	/// Base implementation for objects that must be disposed.
	/// </summary>
    public abstract class BaseServiceDisposable<T> : BaseService<T>, IDisposable where T : IServiceInterface
	{
		/// <summary>
		/// Ensures that the object has not been disposed.
		/// </summary>
        protected void ThrowIfDisposed()
		{
            // Subclasses call this at the start of members that must fail once Dispose has run.
            if (mDisposed)
            {
                throw new ObjectDisposedException(GetType().ToString());
            }
		}

        /// <summary>
        /// Override to release resources; called once, with true, from Dispose, and never from a
        /// finalizer since none is defined.
        /// </summary>
        protected virtual void Dispose(Boolean aDisposing)
        {
        }

		/// <summary>
		/// Indicates if the object has been disposed.
		/// </summary>
		protected bool IsDisposed
		{
			get
			{
				return mDisposed;
			}
		}

		#region IDisposable implementation

		private bool mDisposed = false;

        /// <summary>IDispose function.
        /// </summary>
		public void Dispose()
		{
            // Repeat calls return at once; the flag is set in finally, so a failing Dispose(true)
            // is not run again.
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

		#endregion // IDisposable implementation
	}
}
