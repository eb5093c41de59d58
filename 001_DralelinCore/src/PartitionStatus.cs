/*
 * Holds a partition's arming and alarm inputs as raw bytes. It exposes them, along with a
 * separately stored lockdown state, as PartitionStatusEnum values.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class PartitionStatus : BaseStatusTimeStampEntity
    {
        #region Status description
        // | 0bxxxx xxxx xxxx xxxx|xxxx xxxx xxxx xx10|
        // ARMINGINPUTSTATUS
        // - 0 : isArmed
        // - 1 : isDisarmed
        public Byte ArmingInputStatus { get; set; }  

        // ALARMINPUTSTATUS
        // - 0 : isInAlarm
        // - 1 : isNotInAlarm
        public Byte AlarmInputStatus { get; set; }
        #endregion

        #region Conversion Status description
        public PartitionStatusEnum ArmingInputStatusEnum
        {
            get
            {
                // Only the byte 1 reads as disarmed; 0, 2 or 255 all read as armed.
                if (ArmingInputStatus == 1)
                    return PartitionStatusEnum.isDisarmed;
                else
                    return PartitionStatusEnum.isArmed;
            }
            set
            {
                // Writes 1 for isDisarmed and 0 for every other value, so assigning isInAlarm here
                // stores 0, which reads back as isArmed.
                if (value == PartitionStatusEnum.isDisarmed)
                    ArmingInputStatus = 1;
                else
                    ArmingInputStatus = 0;
            }
        }

        public PartitionStatusEnum AlarmInputStatusEnum
        {
            get
            {
                // The same rule applies to alarms: 1 means not in alarm, and any other byte means
                // in alarm.
                if (AlarmInputStatus == 1)
                    return PartitionStatusEnum.isNotInAlarm;
                else
                    return PartitionStatusEnum.isInAlarm;
            }
            set
            {
                if (value == PartitionStatusEnum.isNotInAlarm)
                    AlarmInputStatus = 1;
                else
                    AlarmInputStatus = 0;
            }
        }

        public PartitionStatusEnum LockdownInputStatusEnum
        {
            get { return mLockdownInputStatus; }
            set { mLockdownInputStatus = value; }
        }
        /// <summary>
        /// Lockdown has no byte form and starts as LockdownDeactivated.
        /// </summary>
        private PartitionStatusEnum mLockdownInputStatus = PartitionStatusEnum.LockdownDeactivated;
        #endregion
    }
}
