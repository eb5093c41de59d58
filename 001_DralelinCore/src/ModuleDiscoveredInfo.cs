/*
 * Holds what a module reports about itself: identity, product data, addressing, ports, protocol
 * switches, and firmware and hardware versions. Each value has a private backing field paired with
 * a flag, and its setter writes the field and raises the flag only when the new value differs.
 * HasChanges ORs all twenty-four flags, and ResetState lowers them all after the base reset. Flags
 * stay raised until ResetState, so the usual cycle is: assign values, read HasChanges, act on it,
 * then reset. Equality and hashing rest on the hardware serial number alone, and the object is
 * never cached or saved.
 */
using System;
using System.Runtime.Serialization;
using Dralelin.Core;

namespace Dralelin.Core
{
    [DataContract]
    public class ModuleDiscoveredInfo : BaseEntity
    {
        #region Durty variables

        /// <summary>
        /// Each value is followed by its flag. A raised flag means the value changed since the last
        /// ResetState, not that it differs from what was first loaded, so setting A to B and back
        /// to A still leaves it raised. The flags carry no DataMember, so they are not part of the
        /// data contract.
        /// </summary>
        private string mDisplayName;
        private bool mIsDurty_DisplayName;

        private string mProductCode;
        private bool mIsDurty_ProductCode;

        private string mProductName;
        private bool mIsDurty_ProductName;

        private ushort mProductFamily;
        private bool mIsDurty_ProductFamily;

        private ushort mProductId;
        private bool mIsDurty_ProductId;

        private string mMACAddress;
        private bool mIsDurty_MACAddress;

        private string mIPAddress;
        private bool mIsDurty_IPAddress;

        private string mGateway;
        private bool mIsDurty_Gateway;

        private string mDNSIPAddress;
        private bool mIsDurty_DNSIPAddress;

        private string mSubnetMask;
        private bool mIsDurty_SubnetMask;

        private ushort mSoftwarePort;
        private bool mIsDurty_SoftwarePort;

        private ushort mWebPort;
        private bool mIsDurty_WebPort;

        private ushort mTLSWebPort;
        private bool mIsDurty_TLSWebPort;

        private byte mConfiguration;
        private bool mIsDurty_Configuration;

        private UInt32 mHWSerialNumber;
        private bool mIsDurty_HWSerialNumber;

        private bool mUseDHCP;
        private bool mIsDurty_UseDHCP;

        private bool mIP_TCP_Enabled;
        private bool mIsDurty_IP_TCP_Enabled;

        private bool mHTTPS_Enabled;
        private bool mIsDurty_HTTPS_Enabled;

        private bool mHTTP_Redirection;
        private bool mIsDurty_HTTP_Redirection;

        private bool mSDK_Redirection;
        private bool mIsDurty_SDK_Redirection;

        private string mFirmwareVersion;
        private bool mIsDurty_FirmwareVersion;

        private string mFirmwareBuild;
        private bool mIsDurty_FirmwareBuild;

        private UInt32 mGlobalHWSerialNumber;
        private bool mIsDurty_GlobalHWSerialNumber;

        private string mHardwareVersion;
        private bool mIsDurty_HardwareVersion;

        #endregion Durty variables

        [DataMember]
        public virtual string DisplayName
        {
            // String != compares contents ordinally. Assigning an equal but separate string leaves
            // the flag alone, while "Door" to "door" raises it. Null to null is no change; null to
            // an empty string is one.
            set
            {
                if (mDisplayName != value)
                {
                    mDisplayName = value;
                    mIsDurty_DisplayName = true;
                }
            }
            get
            {
                return mDisplayName;
            }
        }

        [DataMember]
        public virtual string ProductCode
        {
            set
            {
                if (mProductCode != value)
                {
                    mProductCode = value;
                    mIsDurty_ProductCode = true;
                }
            }
            get
            {
                return mProductCode;
            }
        }

        [DataMember]
        public virtual string ProductName
        {
            set
            {
                if (mProductName != value)
                {
                    mProductName = value;
                    mIsDurty_ProductName = true;
                }
            }
            get
            {
                return mProductName;
            }
        }

        [DataMember]
        public virtual ushort ProductFamily
        {
            // Plain value comparison on a ushort: writing 5 over 5 does nothing, while 6 over 5
            // raises the flag. Values run from 0 to 65535.
            set
            {
                if (mProductFamily != value)
                {
                    mProductFamily = value;
                    mIsDurty_ProductFamily = true;
                }
            }
            get
            {
                return mProductFamily;
            }
        }

        [DataMember]
        public virtual ushort ProductId
        {
            set
            {
                if (mProductId != value)
                {
                    mProductId = value;
                    mIsDurty_ProductId = true;
                }
            }
            get
            {
                return mProductId;
            }
        }

        [DataMember]
        public virtual string MACAddress
        {
            // Stored exactly as given, with no format check or normalisation here. "00-11" and
            // "00:11" therefore count as different values, and a change between them raises the
            // flag.
            set
            {
                if (mMACAddress != value)
                {
                    mMACAddress = value;
                    mIsDurty_MACAddress = true;
                }
            }
            get
            {
                return mMACAddress;
            }
        }

        [DataMember]
        public virtual string IPAddress
        {
            // The addressing values (IP, gateway, DNS, subnet mask) are plain strings under the
            // same change test. Nothing in this class validates them or relates them to UseDHCP.
            set
            {
                if (mIPAddress != value)
                {
                    mIPAddress = value;
                    mIsDurty_IPAddress = true;
                }
            }
            get
            {
                return mIPAddress;
            }
        }

        [DataMember]
        public virtual string Gateway
        {
            set
            {
                if (mGateway != value)
                {
                    mGateway = value;
                    mIsDurty_Gateway = true;
                }
            }
            get
            {
                return mGateway;
            }
        }

        [DataMember]
        public virtual string DNSIPAddress
        {
            set
            {
                if (mDNSIPAddress != value)
                {
                    mDNSIPAddress = value;
                    mIsDurty_DNSIPAddress = true;
                }
            }
            get
            {
                return mDNSIPAddress;
            }
        }

        [DataMember]
        public virtual string SubnetMask
        {
            set
            {
                if (mSubnetMask != value)
                {
                    mSubnetMask = value;
                    mIsDurty_SubnetMask = true;
                }
            }
            get
            {
                return mSubnetMask;
            }
        }

        [DataMember]
        public virtual ushort SoftwarePort
        {
            // Ports are ushort, so only 0 to 65535 fits, and a wider value must be narrowed by the
            // caller before assignment.
            set
            {
                if (mSoftwarePort != value)
                {
                    mSoftwarePort = value;
                    mIsDurty_SoftwarePort = true;
                }
            }
            get
            {
                return mSoftwarePort;
            }
        }

        [DataMember]
        public virtual ushort WebPort
        {
            set
            {
                if (mWebPort != value)
                {
                    mWebPort = value;
                    mIsDurty_WebPort = true;
                }
            }
            get
            {
                return mWebPort;
            }
        }

        /// <summary>
        /// The public name differs from its storage: this property reads and writes mTLSWebPort and
        /// raises mIsDurty_TLSWebPort. HasChanges and ResetState both cover that flag.
        /// </summary>
        [DataMember]
        public virtual ushort HTTPSWebPort
        {
            set
            {
                if (mTLSWebPort != value)
                {
                    mTLSWebPort = value;
                    mIsDurty_TLSWebPort = true;
                }
            }
            get
            {
                return mTLSWebPort;
            }
        }

        [DataMember]
        public virtual byte Configuration
        {
            // A single byte from 0 to 255, compared as a whole value, so flipping any one bit
            // raises the flag.
            set
            {
                if (mConfiguration != value)
                {
                    mConfiguration = value;
                    mIsDurty_Configuration = true;
                }
            }
            get
            {
                return mConfiguration;
            }
        }

        /// <summary>
        /// This is also the whole identity used by Equals and GetHashCode. Keep it unchanged while
        /// the object is a key in a hash-based collection, or lookups will miss it.
        /// </summary>
        [DataMember]
        public virtual UInt32 HWSerialNumber
        {
            set
            {
                if (mHWSerialNumber != value)
                {
                    mHWSerialNumber = value;
                    mIsDurty_HWSerialNumber = true;
                }
            }
            get
            {
                return mHWSerialNumber;
            }
        }

        [DataMember]
        public virtual bool UseDHCP
        {
            // For bool members, only a real flip marks a change: false to true raises the flag,
            // while true to true does not.
            set
            {
                if (mUseDHCP != value)
                {
                    mUseDHCP = value;
                    mIsDurty_UseDHCP = true;
                }
            }
            get
            {
                return mUseDHCP;
            }
        }

        [DataMember]
        public virtual bool IP_TCP_Enabled
        {
            set
            {
                if (mIP_TCP_Enabled != value)
                {
                    mIP_TCP_Enabled = value;
                    mIsDurty_IP_TCP_Enabled = true;
                }
            }
            get
            {
                return mIP_TCP_Enabled;
            }
        }

        [DataMember]
        public virtual bool HTTPS_Enabled
        {
            set
            {
                if (mHTTPS_Enabled != value)
                {
                    mHTTPS_Enabled = value;
                    mIsDurty_HTTPS_Enabled = true;
                }
            }
            get
            {
                return mHTTPS_Enabled;
            }
        }

        [DataMember]
        public virtual bool HTTP_Redirection
        {
            set
            {
                if (mHTTP_Redirection != value)
                {
                    mHTTP_Redirection = value;
                    mIsDurty_HTTP_Redirection = true;
                }
            }
            get
            {
                return mHTTP_Redirection;
            }
        }


        [DataMember]
        public virtual bool SDK_Redirection
        {
            set
            {
                if (mSDK_Redirection != value)
                {
                    mSDK_Redirection = value;
                    mIsDurty_SDK_Redirection = true;
                }
            }
            get
            {
                return mSDK_Redirection;
            }
        }

        /// <summary>
        /// Fixed to false for every instance, like MustSave below; it has no setter and no backing
        /// state.
        /// </summary>
        [DataMember]
        public override bool MustCache { get { return false; } }

        [DataMember]
        public virtual string FirmwareVersion
        {
            // Firmware and hardware versions are kept as text, so "1.10" and "1.1" are distinct
            // values, and no numeric ordering applies.
            set
            {
                if (mFirmwareVersion != value)
                {
                    mFirmwareVersion = value;
                    mIsDurty_FirmwareVersion = true;
                }
            }
            get
            {
                return mFirmwareVersion;
            }
        }

        [DataMember]
        public virtual string FirmwareBuild
        {
            set
            {
                if (mFirmwareBuild != value)
                {
                    mFirmwareBuild = value;
                    mIsDurty_FirmwareBuild = true;
                }
            }
            get
            {
                return mFirmwareBuild;
            }
        }

        [DataMember]
        public virtual UInt32 GlobalHWSerialNumber
        {
            // Tracked separately from HWSerialNumber and plays no part in equality. Two infos with
            // the same HWSerialNumber and different values here are still equal.
            set
            {
                if (mGlobalHWSerialNumber != value)
                {
                    mGlobalHWSerialNumber = value;
                    mIsDurty_GlobalHWSerialNumber = true;
                }
            }
            get
            {
                return mGlobalHWSerialNumber;
            }
        }

        [DataMember]
        public virtual string HardwareVersion
        {
            set
            {
                if (mHardwareVersion != value)
                {
                    mHardwareVersion = value;
                    mIsDurty_HardwareVersion = true;
                }
            }
            get
            {
                return mHardwareVersion;
            }
        }

        /// <summary>
        /// The module discovered info has never been userdefined
        /// </summary>
        [DataMember]
        public override bool MustSave { get { return false; } }

        /// <summary>
        /// True as soon as any one of the twenty-four flags is raised. On a fresh object, WebPort =
        /// 80 makes it true, while WebPort = 0 keeps it false because the field already holds 0.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return mIsDurty_DisplayName ||
                    mIsDurty_ProductCode ||
                        mIsDurty_ProductName ||
                        mIsDurty_ProductFamily ||
                        mIsDurty_ProductId ||
                        mIsDurty_MACAddress ||
                        mIsDurty_IPAddress ||
                        mIsDurty_Gateway ||
                        mIsDurty_DNSIPAddress ||
                        mIsDurty_SubnetMask ||
                        mIsDurty_SoftwarePort ||
                        mIsDurty_WebPort ||
                        mIsDurty_TLSWebPort ||
                        mIsDurty_HWSerialNumber ||
                        mIsDurty_UseDHCP ||
                        mIsDurty_FirmwareVersion ||
                        mIsDurty_FirmwareBuild ||
                        mIsDurty_GlobalHWSerialNumber ||
                        mIsDurty_IP_TCP_Enabled ||
                        mIsDurty_HTTPS_Enabled ||
                        mIsDurty_HTTP_Redirection ||
                        mIsDurty_SDK_Redirection ||
                        mIsDurty_Configuration ||
                        mIsDurty_HardwareVersion;

            }
        }

        /// <summary>
        /// Clear all new value so the next time someone will write their own values
        /// </summary>
        public override void ResetState()
        {
            // The base state is reset first, then every flag is lowered. The values themselves are
            // kept, so HasChanges stays false until a setter sees a different value.
            base.ResetState();
            mIsDurty_DisplayName = false;
            mIsDurty_ProductCode = false;
            mIsDurty_ProductName = false;
            mIsDurty_ProductFamily = false;
            mIsDurty_ProductId = false;
            mIsDurty_MACAddress = false;
            mIsDurty_IPAddress = false;
            mIsDurty_Gateway = false;
            mIsDurty_DNSIPAddress = false;
            mIsDurty_SubnetMask = false;
            mIsDurty_SoftwarePort = false;
            mIsDurty_WebPort = false;
            mIsDurty_TLSWebPort = false;
            mIsDurty_HWSerialNumber = false;
            mIsDurty_UseDHCP = false;
            mIsDurty_FirmwareVersion = false;
            mIsDurty_FirmwareBuild = false;
            mIsDurty_GlobalHWSerialNumber = false;
            mIsDurty_IP_TCP_Enabled = false;
            mIsDurty_HTTPS_Enabled = false;
            mIsDurty_HTTP_Redirection = false;
            mIsDurty_SDK_Redirection = false;
            mIsDurty_Configuration = false;
            mIsDurty_HardwareVersion = false;
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null or an unrelated type fails the is test and returns false; an instance of a
            // subclass passes it.
            if (!(obj is ModuleDiscoveredInfo))
            {
                return false;
            }

            // Only the hardware serial number is compared. Two infos both reading 1234 are equal
            // even if their IP addresses or names differ.
            return HWSerialNumber == (obj as ModuleDiscoveredInfo).HWSerialNumber;
        }

        /// <summary>
        /// Compute hash code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from HWSerialNumber, as equality does.
            return HWSerialNumber.GetHashCode();
        }
    }
}
