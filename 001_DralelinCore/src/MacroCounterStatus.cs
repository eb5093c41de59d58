/*
 * Status of a macro counter on a module: its Count and a UTC timestamp, serialized as a data
 * contract and never marked for saving.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    #region MacroCounterStatus Class
    [DataContract]
    public class MacroCounterStatus : BaseStatusEntity
    {
        #region MacroCounterStatus
        [DataMember]
        public UInt32 Count { get; set; }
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
        /// Not set by the constructor, so it stays Guid.Empty until assigned.
        /// </summary>
        [DataMember]
        public Guid ModuleId { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// Count starts at 0, and the timestamp is set from DateTime.UtcNow at construction.
        /// </summary>
        public MacroCounterStatus()
        {
            Count = 0;
            UTCTimeStamp = DateTime.UtcNow;
        }
        #endregion
    }
    #endregion
}
