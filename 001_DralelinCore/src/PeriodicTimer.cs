/*
 * Timer that repeats at a fixed interval. Start arms the BaseTimer's underlying timer with the
 * same value for the first delay and the period, and Stop disarms it; errors from either call are
 * swallowed.
 */
using System;

namespace Dralelin.Core
{
    public class PeriodicTimer : BaseTimer
    {
        public PeriodicTimer()
            : base()
        {
        }

        public PeriodicTimer(int MsTime)
            : base(MsTime)
        {
        }

        public override void Start()
        {
            mStopped = false;
            try
            {
                // When there is no underlying timer, Start only clears mStopped.
                if (this.mTimer != null)
                {
                    mTimer.Change(mMsTimeValue, mMsTimeValue);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
        }

        public override void Start(int NewTime)
        {
            // Stores the new interval first, so later calls to Start() reuse it.
            mStopped = false;
            this.PeriodicTime = NewTime;
            Start();
        }
        public override void Stop()
        {
            mStopped = true;
            try
            {
                if (mTimer != null)
                {
                    mTimer.Change(-1, -1);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Setting this alone does not change a running timer; the new interval takes effect on the
        /// next Start.
        /// </summary>
        public int PeriodicTime
        {
            get { return mMsTimeValue; }
            set { mMsTimeValue = value; }
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
