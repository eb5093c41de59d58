/*
 * Holds one count of a Semaphore for the lifetime of an object. The constructor waits for the
 * count and Dispose gives it back, so a using block brackets the guarded code. Dispose releases at
 * most once per instance.
 */
using System;
using System.Threading;

namespace Dralelin.Core
{
    public sealed class LockSemaphore : IDisposable
    {
        public LockSemaphore(Semaphore m, int Timeout)
        {
            mSema = m;
            _WaitOne(Timeout);
        }

        public LockSemaphore(Semaphore m)
        {
            mSema = m;
            _WaitOne();
        }

        public void Dispose()
        {
            if (this.mDisposed)
            {
                return;
            }

            try
            {
                mSema.Release();
            }
            finally
            {
                this.mDisposed = true;
            }
        }

        private void _WaitOne()
        {
            try
            {
                mSema.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                mSema.WaitOne();
            }
        }

        /// <summary>
        /// Throws TimeoutException when the count is not obtained within Timeout milliseconds;
        /// since this runs in the constructor, no instance exists to Dispose and nothing is
        /// released.
        /// </summary>
        private void _WaitOne(int Timeout)
        {
            bool bTO = false;

            try
            {
                bTO = !mSema.WaitOne(Timeout);
            }
            catch (AbandonedMutexException)
            {
                bTO = !mSema.WaitOne(Timeout);
            }

            if (bTO)
            {
                throw new TimeoutException();
            }
        }

        Semaphore mSema;
        bool mDisposed;
    }
}
