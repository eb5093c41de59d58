/*
 * Timer that fires once. Start arms the BaseTimer's underlying timer with a due time and no
 * period, and it clears mExpired so that a new run can be detected.
 */
using System;

namespace Dralelin.Core
{
    public class SingleShotTimer : BaseTimer
    {
        public SingleShotTimer()
            : base()
        {
        }

        public SingleShotTimer(int MsTime)
            : base(MsTime)
        {
        }

        public override void Start()
        {
            mStopped = false;
            mExpired = false;
            try
            {
                // Exceptions from arming, including the case where no timer exists, are swallowed,
                // so Start does not throw here.
                mTimer.Change(mMsTimeValue, -1);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
        }

        public override void Start(int NewTime)
        {
            OneShotTime = NewTime;
            Start();
        }

        public override void Stop()
        {
            // Acts only on the first Stop after a Start, clearing mExpired and disarming the
            // timer; repeated calls do nothing.
            if (mStopped == false)
            {
                mStopped = true;
                mExpired = false;
                try
                {
                    mTimer.Change(-1, -1);
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (Exception)
                {
                }
            }
        }

        public int OneShotTime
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
