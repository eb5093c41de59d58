/*
 * Video clip entity holding a file name, a path, and trigger, begin and end times. Each field has
 * its own dirty flag. A setter raises that flag only when the new value differs, and HasChanges
 * ORs the five flags. ResetState clears them along with State, so UpdateState marks a clip IsDirty
 * only after a real change since the last reset.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class CameraVideoClip : BaseEntity
    {
        #region Members
        /// <summary>
        /// Flags start false, so a newly constructed clip reports no changes until a setter alters
        /// a value.
        /// </summary>
        private String mFilename; private bool mIsDirty_Filename = false;
        private String mFilePath; private bool mIsDirty_FilePath = false;
        private DateTime mTriggerTime; private bool mIsDirty_TriggerTime = false;
        private DateTime mBeginTime; private bool mIsDirty_BeginTime = false;
        private DateTime mEndTime; private bool mIsDirty_EndTime = false;
        #endregion
        #region Properties
        [DataMember]
        public virtual String Filename
        {
            get { return mFilename; }
            set
            {
                // Strings compare by value: assigning an equal string, or null over null, leaves
                // the flag unset. Setting "x" twice raises it once.
                if (mFilename != value)
                {
                    mFilename = value;
                    mIsDirty_Filename = true;
                }
            }
        }
        [DataMember]
        public virtual String FilePath
        {
            get { return mFilePath; }
            set
            {
                if (mFilePath != value)
                {
                    mFilePath = value;
                    mIsDirty_FilePath = true;
                }
            }
        }
        [DataMember]
        public virtual DateTime TriggerTime
        {
            get { return mTriggerTime; }
            set
            {
                // DateTime equality compares ticks only, so the same instant with a different Kind
                // counts as unchanged and is not stored.
                if (mTriggerTime != value)
                {
                    mTriggerTime = value;
                    mIsDirty_TriggerTime = true;
                }
            }
        }
        [DataMember]
        public virtual DateTime BeginTime
        {
            get { return mBeginTime; }
            set
            {
                if (mBeginTime != value)
                {
                    mBeginTime = value;
                    mIsDirty_BeginTime = true;
                }
            }
        }
        [DataMember]
        public virtual DateTime EndTime
        {
            get { return mEndTime; }
            set
            {
                if (mEndTime != value)
                {
                    mEndTime = value;
                    mIsDirty_EndTime = true;
                }
            }
        }
        public override bool HasChanges
        {
            get { return mIsDirty_Filename || mIsDirty_FilePath || mIsDirty_TriggerTime || mIsDirty_BeginTime || mIsDirty_EndTime; }
        }
        /// <summary>
        /// Clearing the flags after base.ResetState sets State to Default is what lets a later
        /// UpdateState return false. Clone relies on this on the copy.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            mIsDirty_Filename = false;
            mIsDirty_FilePath = false;
            mIsDirty_TriggerTime = false;
            mIsDirty_BeginTime = false;
            mIsDirty_EndTime = false;
        }
        #endregion
    }
}
