/*
 * Carries the time at which a timer signalled to event handlers; only code in this assembly can
 * create one.
 */
using System;

namespace Dralelin.Core
{
    public class ElapseTimerEventArgs : EventArgs
    {
        internal ElapseTimerEventArgs(DateTime aSignalTime)
        {
            mSignalTime = aSignalTime;
        }

        public DateTime SignalTime
        {
            get { return mSignalTime; }
        }

        DateTime mSignalTime;
    }
}
