/*
 * Status snapshot of a sub-module: online, trouble and firmware-install flags, sync and event
 * counters, application name, a features field, firmware version parts and an interface id. Every
 * member is a data member with a plain getter and setter and no change tracking.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SubModuleStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsOnline { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsTrouble { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean InstallingFirmware { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.UInt32 GlobalSyncCounter { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.UInt32 LastEventNumber { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.String ApplicationName { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.UInt16 SupportedFeatures { get; set; }
        /// <summary>
        /// Firmware version, revision and build are separate numbers of different widths; callers
        /// combine them themselves.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Byte FirmwareVersion { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.Byte FirmwareRevision { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.UInt32 FirmwareBuild { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.Byte InterfaceId { get; set; }
    }
}
