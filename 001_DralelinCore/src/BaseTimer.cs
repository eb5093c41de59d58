/*
 * Only mStopped gates OnTimer, so whatever starts mTimer must clear mStopped first or its ticks
 * are dropped. OnTimer runs on a thread-pool thread, sets mExpired, then raises Elapsed.
 */
using System;
using System.Threading;

namespace Dralelin.Core
{
    /// <summary>
    /// Timer core of PeriodicTimer and SingleShotTimer: a System.Threading.Timer created stopped,
    /// whose ticks raise Elapsed unless the timer was stopped.
    /// </summary>
    public abstract class BaseTimer
    {
        protected Timer mTimer;
        protected int mMsTimeValue;
        protected bool mStopped = true;
        protected bool mExpired;

        public event EventHandler<ElapseTimerEventArgs> Elapsed;

        protected BaseTimer()
            : this(Timeout.Infinite)
        {
        }

        protected BaseTimer(int aMsTime)
        {
            mMsTimeValue = aMsTime;
            // Due time and period are both Timeout.Infinite, so nothing fires until something
            // calls mTimer.Change.
            mTimer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);
        }

        public abstract void Start();
        public abstract void Start(int aMsTime);
        public abstract void Stop();

        private void OnTimer(object aState)
        {
            // mStopped starts true, so ticks that arrive while stopped leave mExpired unchanged.
            if (mStopped)
            {
                return;
            }
            mExpired = true;
            // Copying the delegate keeps an unsubscribe on another thread from nulling it between
            // the check and the call.
            EventHandler<ElapseTimerEventArgs> handler = Elapsed;
            if (handler != null)
            {
                handler(this, new ElapseTimerEventArgs(DateTime.Now));
            }
        }
    }
}
