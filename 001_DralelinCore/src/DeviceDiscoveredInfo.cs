/*
 * Holds what is known about one discovered network device (identity strings, network settings,
 * service ports and an error text) and tracks which of these changed. Each public property writes
 * its private backing field and raises a matching dirty flag only when the new value differs from
 * the stored one. HasChanges ORs all those flags, and ResetState clears them after calling the
 * base reset. Flags only go one way between resets: setting a value back to what it was still
 * leaves it dirty. Equality and hashing rest on MACAddress alone, and MustSave is always false.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Description;

namespace Dralelin.Core
{
    /// <summary>
    /// Two instances with different names or addresses but the same MACAddress compare equal, so in
    /// sets and dictionaries the type acts as one record per MAC address.
    /// </summary>
    [DataContract]
    public class DeviceDiscoveredInfo : BaseEntity
    {
        #region Private Fields

        /// <summary>
        /// Every value field below is paired with an mIsDirty_ flag that starts false. Only the
        /// matching property setter turns a flag on, so assigning a backing field directly bypasses
        /// change tracking.
        /// </summary>
        private string mDisplayName;
        private bool mIsDirty_DisplayName;
        private string mLocation;
        private bool mIsDirty_Location;
        private string mManufacturer;
        private bool mIsDirty_Manufacturer;
        private string mModel;
        private bool mIsDirty_Model;
        private string mHardware;
        private bool mIsDirty_Hardware;
        private string mFirmware;
        private bool mIsDirty_Firmware;
        private string mDeviceID;
        private bool mIsDirty_DeviceID;
        private string mMACAddress;
        private bool mIsDirty_MACAddress;
        private string mSerialNumber;
        private bool mIsDirty_SerialNumber;
        private string mAbsolutePath;
        private bool mIsDirty_AbsolutePath;
        private Uri mListenUri;
        private bool mIsDirty_ListenUri;
        private bool mDHCPEnabled;
        private bool mIsDirty_DHCPEnabled;
        private string mDNSSearchDomain;
        private bool mIsDirty_DNSSearchDomain;
        private string mDNSIpv4Address;
        private bool mIsDirty_DNSIpv4Address;
        private string mDNSIpv6Address;
        private bool mIsDirty_DNSIpv6Address;
        private string mDNSManualIpv4Address;
        private bool mIsDirty_DNSManualIpv4Address;
        private string mDNSManualIpv6Address;
        private bool mIsDirty_DNSManualIpv6Address;
        private string mHostName;
        private bool mIsDirty_HostName;
        private string mGatewayIpv4Address;
        private bool mIsDirty_GatewayIpv4Address;
        private string mGatewayIpv6Address;
        private bool mIsDirty_GatewayIpv6Address;
        private bool mIpv4Enabled;
        private bool mIsDirty_Ipv4Enabled;
        private bool mIpv6Enabled;
        private bool mIsDirty_Ipv6Enabled;
        private string mDHCPIpv4Address;
        private bool mIsDirty_DHCPIpv4Address;
        private string mLocalIpv4Address;
        private bool mIsDirty_LocalIpv4Address;
        private string mDHCPIpv6Address;
        private bool mIsDirty_DHCPIpv6Address;
        private string mLocalIpv6Address;
        private bool mIsDirty_LocalIpv6Address;
        /// <summary>
        /// The value fields for HttpPort_1 and HttpsPort_1 are declared further down, next to their
        /// properties, with initial values; only their flags live here.
        /// </summary>
        private bool mIsDirty_HttpPort_1;
        /// <summary>
        /// HttpPort_2, HttpsPort_2 and both Rtsp ports have no initializer, so they start at 0.
        /// </summary>
        private int mHttpPort_2;
        private bool mIsDirty_HttpPort_2;
        private bool mIsDirty_HttpsPort_1;
        private int mHttpsPort_2;
        private bool mIsDirty_HttpsPort_2;
        private int mRtspPort_1;
        private bool mIsDirty_RtspPort_1;
        private int mRtspPort_2;
        private bool mIsDirty_RtspPort_2;
        private string mError;
        private bool mIsDirty_Error;

        #endregion

        #region Data Members

        /// <summary>
        /// Every property shares this setter shape: compare with != (ordinal for strings), and only
        /// on a difference store the value and set the flag. Example: stored "Cam", set "Cam",
        /// nothing changes; set "cam" and the value is stored and flagged, because the comparison
        /// is case-sensitive.
        /// </summary>
        [DataMember]
        public virtual string DisplayName
        {
            get => mDisplayName;
            set
            {
                if (mDisplayName != value)
                {
                    mDisplayName = value;
                    mIsDirty_DisplayName = true;
                }
            }
        }

        [DataMember]
        public virtual string Location
        {
            get => mLocation;
            set
            {
                if (mLocation != value)
                {
                    mLocation = value;
                    mIsDirty_Location = true;
                }
            }
        }

        [DataMember]
        public virtual string Manufacturer
        {
            get => mManufacturer;
            set
            {
                if (mManufacturer != value)
                {
                    mManufacturer = value;
                    mIsDirty_Manufacturer = true;
                }
            }
        }

        [DataMember]
        public virtual string Model
        {
            get => mModel;
            set
            {
                if (mModel != value)
                {
                    mModel = value;
                    mIsDirty_Model = true;
                }
            }
        }

        [DataMember]
        public virtual string Hardware
        {
            get => mHardware;
            set
            {
                if (mHardware != value)
                {
                    mHardware = value;
                    mIsDirty_Hardware = true;
                }
            }
        }

        [DataMember]
        public virtual string Firmware
        {
            get => mFirmware;
            set
            {
                if (mFirmware != value)
                {
                    mFirmware = value;
                    mIsDirty_Firmware = true;
                }
            }
        }

        [DataMember]
        public virtual string DeviceID
        {
            get => mDeviceID;
            set
            {
                if (mDeviceID != value)
                {
                    mDeviceID = value;
                    mIsDirty_DeviceID = true;
                }
            }
        }

        /// <summary>
        /// MACAddress is the only key for Equals and GetHashCode. Changing it on an instance
        /// already held in a HashSet or used as a Dictionary key makes that instance unfindable
        /// there. "AA-BB" and "aa-bb" count as different values, so such records are unequal.
        /// </summary>
        [DataMember]
        public virtual string MACAddress
        {
            get => mMACAddress;
            set
            {
                if (mMACAddress != value)
                {
                    mMACAddress = value;
                    mIsDirty_MACAddress = true;
                }
            }
        }

        [DataMember]
        public virtual string SerialNumber
        {
            get => mSerialNumber;
            set
            {
                if (mSerialNumber != value)
                {
                    mSerialNumber = value;
                    mIsDirty_SerialNumber = true;
                }
            }
        }

        [DataMember]
        public virtual string AbsolutePath
        {
            get => mAbsolutePath;
            set
            {
                if (mAbsolutePath != value)
                {
                    mAbsolutePath = value;
                    mIsDirty_AbsolutePath = true;
                }
            }
        }

        /// <summary>
        /// Uri overloads == to compare by value, so assigning a new Uri object with the same
        /// address does not set the flag. A change from null to non-null does.
        /// </summary>
        [DataMember]
        public virtual Uri ListenUri
        {
            get => mListenUri;
            set
            {
                if (mListenUri != value)
                {
                    mListenUri = value;
                    mIsDirty_ListenUri = true;
                }
            }
        }

        /// <summary>
        /// Booleans follow the same rule: the flag is set only when the value actually flips.
        /// Writing false to a freshly built instance therefore leaves it clean.
        /// </summary>
        [DataMember]
        public virtual bool DHCPEnabled
        {
            get => mDHCPEnabled;
            set
            {
                if (mDHCPEnabled != value)
                {
                    mDHCPEnabled = value;
                    mIsDirty_DHCPEnabled = true;
                }
            }
        }

        [DataMember]
        public virtual string DNSSearchDomain
        {
            get => mDNSSearchDomain;
            set
            {
                if (mDNSSearchDomain != value)
                {
                    mDNSSearchDomain = value;
                    mIsDirty_DNSSearchDomain = true;
                }
            }
        }

        [DataMember]
        public virtual string DNSIpv4Address
        {
            get => mDNSIpv4Address;
            set
            {
                if (mDNSIpv4Address != value)
                {
                    mDNSIpv4Address = value;
                    mIsDirty_DNSIpv4Address = true;
                }
            }
        }

        [DataMember]
        public virtual string DNSIpv6Address
        {
            get => mDNSIpv6Address;
            set
            {
                if (mDNSIpv6Address != value)
                {
                    mDNSIpv6Address = value;
                    mIsDirty_DNSIpv6Address = true;
                }
            }
        }

        [DataMember]
        public virtual string DNSManualIpv4Address
        {
            get => mDNSManualIpv4Address;
            set
            {
                if (mDNSManualIpv4Address != value)
                {
                    mDNSManualIpv4Address = value;
                    mIsDirty_DNSManualIpv4Address = true;
                }
            }
        }

        [DataMember]
        public virtual string DNSManualIpv6Address
        {
            get => mDNSManualIpv6Address;
            set
            {
                if (mDNSManualIpv6Address != value)
                {
                    mDNSManualIpv6Address = value;
                    mIsDirty_DNSManualIpv6Address = true;
                }
            }
        }

        /// <summary>
        /// The host name gets no trimming or case folding, so "Cam1" and "cam1" are different
        /// values here.
        /// </summary>
        [DataMember]
        public virtual string HostName
        {
            get => mHostName;

            set
            {
                if (mHostName != value)
                {
                    mHostName = value;
                    mIsDirty_HostName = true;
                }
            }
        }

        [DataMember]
        public virtual string GatewayIpv4Address
        {
            get => mGatewayIpv4Address;
            set
            {
                if (mGatewayIpv4Address != value)
                {
                    mGatewayIpv4Address = value;
                    mIsDirty_GatewayIpv4Address = true;
                }
            }
        }

        [DataMember]
        public virtual string GatewayIpv6Address
        {
            get => mGatewayIpv6Address;
            set
            {
                if (mGatewayIpv6Address != value)
                {
                    mGatewayIpv6Address = value;
                    mIsDirty_GatewayIpv6Address = true;
                }
            }
        }

        /// <summary>
        /// Ipv4Enabled and Ipv6Enabled are independent; nothing ties either to the address strings,
        /// so both can be false while addresses are still stored.
        /// </summary>
        [DataMember]
        public virtual bool Ipv4Enabled
        {
            get => mIpv4Enabled;
            set
            {
                if (mIpv4Enabled != value)
                {
                    mIpv4Enabled = value;
                    mIsDirty_Ipv4Enabled = true;
                }
            }
        }

        [DataMember]
        public virtual bool Ipv6Enabled
        {
            get => mIpv6Enabled;
            set
            {
                if (mIpv6Enabled != value)
                {
                    mIpv6Enabled = value;
                    mIsDirty_Ipv6Enabled = true;
                }
            }
        }

        [DataMember]
        public virtual string DHCPIpv4Address
        {
            get => mDHCPIpv4Address;
            set
            {
                if (mDHCPIpv4Address != value)
                {
                    mDHCPIpv4Address = value;
                    mIsDirty_DHCPIpv4Address = true;
                }
            }
        }

        [DataMember]
        public virtual string LocalIpv4Address
        {
            get => mLocalIpv4Address;
            set
            {
                if (mLocalIpv4Address != value)
                {
                    mLocalIpv4Address = value;
                    mIsDirty_LocalIpv4Address = true;
                }
            }
        }

        [DataMember]
        public virtual string DHCPIpv6Address
        {
            get => mDHCPIpv6Address;
            set
            {
                if (mDHCPIpv6Address != value)
                {
                    mDHCPIpv6Address = value;
                    mIsDirty_DHCPIpv6Address = true;
                }
            }
        }

        [DataMember]
        public virtual string LocalIpv6Address
        {
            get => mLocalIpv6Address;
            set
            {
                if (mLocalIpv6Address != value)
                {
                    mLocalIpv6Address = value;
                    mIsDirty_LocalIpv6Address = true;
                }
            }
        }

        /// <summary>
        /// Initialised to 80 in the declaration, so on an instance made with new, HttpPort_1 reads
        /// 80. Assigning 80 then leaves it clean, while assigning 8080 flags it.
        /// </summary>
        private int mHttpPort_1 = 80;
        [DataMember]
        public virtual int HttpPort_1
        {
            get => mHttpPort_1;
            set
            {
                if (mHttpPort_1 != value)
                {
                    mHttpPort_1 = value;
                    mIsDirty_HttpPort_1 = true;
                }
            }
        }

        /// <summary>
        /// Starts at 0, so any nonzero assignment flags it. No range check is applied: negative
        /// values or values above 65535 are stored as given.
        /// </summary>
        [DataMember]
        public virtual int HttpPort_2
        {
            get => mHttpPort_2;
            set
            {
                if (mHttpPort_2 != value)
                {
                    mHttpPort_2 = value;
                    mIsDirty_HttpPort_2 = true;
                }
            }
        }

        /// <summary>
        /// Initialised to 443. Around that value it behaves as HttpPort_1 does around 80: assigning
        /// 443 leaves it clean, and anything else flags it.
        /// </summary>
        private int mHttpsPort_1 = 443;
        [DataMember]
        public virtual int HttpsPort_1
        {
            get => mHttpsPort_1;
            set
            {
                if (mHttpsPort_1 != value)
                {
                    mHttpsPort_1 = value;
                    mIsDirty_HttpsPort_1 = true;
                }
            }
        }

        [DataMember]
        public virtual int HttpsPort_2
        {
            get => mHttpsPort_2;
            set
            {
                if (mHttpsPort_2 != value)
                {
                    mHttpsPort_2 = value;
                    mIsDirty_HttpsPort_2 = true;
                }
            }
        }

        /// <summary>
        /// Unlike the first HTTP and HTTPS ports, this starts at 0 rather than a protocol number.
        /// </summary>
        [DataMember]
        public virtual int RtspPort_1
        {
            get => mRtspPort_1;
            set
            {
                if (mRtspPort_1 != value)
                {
                    mRtspPort_1 = value;
                    mIsDirty_RtspPort_1 = true;
                }
            }
        }

        [DataMember]
        public virtual int RtspPort_2
        {
            get => mRtspPort_2;
            set
            {
                if (mRtspPort_2 != value)
                {
                    mRtspPort_2 = value;
                    mIsDirty_RtspPort_2 = true;
                }
            }
        }

        /// <summary>
        /// Error is tracked like the other members, so recording an error text, or clearing one
        /// back to null, is enough on its own to make HasChanges true.
        /// </summary>
        [DataMember]
        public virtual string Error
        {
            get => mError;
            set
            {
                if (mError != value)
                {
                    mError = value;
                    mIsDirty_Error = true;
                }
            }
        }

        /// <summary>
        /// Constant false with no setter; it never depends on the dirty flags, so HasChanges being
        /// true does not change it.
        /// </summary>
        [DataMember]
        public override bool MustSave
        {
            get
            {
                return (false);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// True as soon as any one of the 33 tracked properties has changed since construction or
        /// the last ResetState. Example: set DisplayName, call ResetState, then set Location; the
        /// result is true only because of Location. Any new property needs its flag added here and
        /// in ResetState.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return (mIsDirty_DisplayName || mIsDirty_DeviceID
                        || mIsDirty_Firmware || mIsDirty_Hardware
                        || mIsDirty_Location || mIsDirty_MACAddress
                        || mIsDirty_SerialNumber
                        || mIsDirty_GatewayIpv4Address || mIsDirty_GatewayIpv6Address
                        || mIsDirty_Manufacturer || mIsDirty_Model
                        || mIsDirty_AbsolutePath || mIsDirty_ListenUri
                        || mIsDirty_DHCPEnabled
                        || mIsDirty_DNSSearchDomain
                        || mIsDirty_DNSIpv4Address || mIsDirty_DNSIpv6Address
                        || mIsDirty_DNSManualIpv4Address || mIsDirty_DNSManualIpv6Address
                        || mIsDirty_Ipv4Enabled || mIsDirty_Ipv6Enabled
                        || mIsDirty_HostName
                        || mIsDirty_DHCPIpv4Address || mIsDirty_LocalIpv4Address
                        || mIsDirty_DHCPIpv6Address || mIsDirty_LocalIpv6Address
                        || mIsDirty_HttpPort_1 || mIsDirty_HttpPort_2
                        || mIsDirty_HttpsPort_1 || mIsDirty_HttpsPort_2
                        || mIsDirty_RtspPort_1 || mIsDirty_RtspPort_2
                        || mIsDirty_Error
                );
            }
        }

        #endregion

        #region Public Operations

        /// <summary>
        /// Calls the base reset first, then clears each flag that HasChanges reads. Values are
        /// kept, so the current data becomes the new clean baseline. A flag missing here would keep
        /// HasChanges true after every reset.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

            mIsDirty_DisplayName = false;
            mIsDirty_DeviceID = false;
            mIsDirty_Firmware = false;
            mIsDirty_Hardware = false;
            mIsDirty_Location = false;
            mIsDirty_MACAddress = false;
            mIsDirty_SerialNumber = false;
            mIsDirty_GatewayIpv4Address = false;
            mIsDirty_GatewayIpv6Address = false;
            mIsDirty_Manufacturer = false;
            mIsDirty_Model = false;
            mIsDirty_AbsolutePath = false;
            mIsDirty_ListenUri = false;
            mIsDirty_DHCPEnabled = false;
            mIsDirty_DNSSearchDomain = false;
            mIsDirty_DNSIpv4Address = false;
            mIsDirty_DNSIpv6Address = false;
            mIsDirty_DNSManualIpv4Address = false;
            mIsDirty_DNSManualIpv6Address = false;
            mIsDirty_HostName = false;
            mIsDirty_Ipv4Enabled = false;
            mIsDirty_Ipv6Enabled = false;
            mIsDirty_DHCPIpv4Address = false;
            mIsDirty_LocalIpv4Address = false;
            mIsDirty_DHCPIpv6Address = false;
            mIsDirty_LocalIpv6Address = false;
            mIsDirty_HttpPort_1 = false;
            mIsDirty_HttpPort_2 = false;
            mIsDirty_HttpsPort_1 = false;
            mIsDirty_HttpsPort_2 = false;
            mIsDirty_RtspPort_1 = false;
            mIsDirty_RtspPort_2 = false;
            mIsDirty_Error = false;
        }

        /// <summary>
        /// Returns false for null or for any object that is not a DeviceDiscoveredInfo. Otherwise
        /// it compares only the MACAddress strings, ordinally. Two instances whose MACAddress is
        /// null compare equal, and all other properties are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is DeviceDiscoveredInfo))
                return (false);

            DeviceDiscoveredInfo compare = (DeviceDiscoveredInfo)obj;

            return (MACAddress == compare.MACAddress);
        }

        /// <summary>
        /// Hashes only MACAddress, matching Equals so that equal instances hash alike. A null
        /// MACAddress maps to 0, which puts every null-MAC instance in the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return (MACAddress == null ? 0 : MACAddress.GetHashCode());
        }

        #endregion
    }
}
