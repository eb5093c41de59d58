/*
 * Status of a macro timer on a module: a state byte, a timer value and a UTC timestamp, serialized
 * as a data contract and never marked for saving.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    #region MacroTimerStatus Class
    [DataContract]
    public class MacroTimerStatus : BaseStatusEntity
    {
        #region MacroTimerStatus
        [DataMember]
        public byte TimerState { get; set; }
        [DataMember]
        public UInt32 Timer { get; set; }
        [DataMember]
        public DateTime UTCTimeStamp { get; set; }

        [DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Not set by the constructor, so it stays Guid.Empty until the code that fills this status
        /// assigns it.
        /// </summary>
        [DataMember]
        public Guid ModuleId { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// TimerState starts at 0 and Timer keeps its default of 0. The timestamp is set from
        /// DateTime.UtcNow.
        /// </summary>
        public MacroTimerStatus()
        {
            TimerState = 0;
            UTCTimeStamp = DateTime.UtcNow;
        }
        #endregion
    }
    #endregion
}
