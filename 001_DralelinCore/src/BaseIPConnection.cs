/*
 * Holds the saved network settings of an IP connection tied to a hardware record: addressing,
 * DHCP, ports, MAC address, credentials, protocol switches, sync versions and raw padding bytes.
 * Every property writes its backing field and sets its own dirty flag only when the stored value
 * actually changes. HasChanges ORs all of those flags, and ResetState clears them. Ports and
 * versions are shown as unsigned numbers but stored in signed fields, with AsSigned properties
 * giving the raw view. The three byte-array properties compare contents before setting their
 * flags. The constructor applies the static defaults through the setters and then resets, so a new
 * instance starts with no flags set.
 */
using System;
using System.Runtime.Serialization;

using Dralelin.Core;

namespace Dralelin.Core
{
	/// <summary>
	/// Abstract contract type. IPConnection derives from it without adding members, so all change
	/// tracking is done in this class.
	/// </summary>
	[DataContract()]
	public abstract class BaseIPConnection
		: BaseEntity, IHWBoundEntity, IModuleId
	{
		/// <summary>
		/// The short and int fields hold values that the public properties show as UInt16 and
		/// UInt32. The byte[] fields keep the MAC address, the password and the padding by
		/// reference, with no copy made.
		/// </summary>
		bool m_IsValid;
		Guid m_ModuleId;
		int m_HWId;
		byte m_HWState;
		bool m_UseDHCP;
		String m_IPAddress;
		String m_DNSIPAddress;
		String m_SubnetMask;
		String m_Gateway;
		short m_SoftwarePort;
		short m_WebPort;
		short m_HTTPSWebPort;
		byte[] m_MACAddress;
		String m_UserName;
		byte[] m_Password;
		bool m_IP_TCP_Enabled;
		bool m_HTTPS_Enabled;
		bool m_HTTP_Redirection;
		bool m_SDK_Redirection;
		int m_LastSyncVersion;
		int m_CurrentVersion;
		byte m_UnusedEntityFlags;
		byte m_UnusedOptions;
		short m_UnusedOptions2;
		byte[] m_ConfigPadding;
		byte m_SyncState;

		/// <summary>
		/// Defaults go through the setters, so any default that differs from the field's zero value
		/// raises its flag, for example UseDHCP becoming true or SubnetMask becoming non-null.
		/// ResetState clears those flags and must stay the last call. WebPort, MACAddress,
		/// ConfigPadding, ModuleId, HWId, UserName and Password are not assigned here, so they keep
		/// their type defaults: port 0 and null arrays or strings.
		/// </summary>
		public BaseIPConnection()
		{
			IsValid = IsValidDefaultValue;
			HWState = HWStateDefaultValue;
			IPAddress = IPAddressDefaultValue;
			UseDHCP = UseDHCPDefaultValue;
			SubnetMask = SubnetMaskDefaultValue;
			Gateway = GatewayDefaultValue;
			DNSIPAddress = DNSIPAddressDefaultValue;
			SoftwarePort = SoftwarePortDefaultValue;
			HTTPSWebPort = HTTPSWebPortDefaultValue;
			IP_TCP_Enabled = IP_TCP_EnabledDefaultValue;
			HTTPS_Enabled = HTTPS_EnabledDefaultValue;
			HTTP_Redirection = HTTP_RedirectionDefaultValue;
			SDK_Redirection = SDK_RedirectionDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			UnusedOptions2 = UnusedOptions2DefaultValue;
			SyncState = SyncStateDefaultValue;
			ResetState();
		}

		/// <summary>
		/// These static defaults are shared by every instance and read only when an instance is
		/// constructed, so changing one affects only instances created afterwards. The mask and
		/// gateway defaults are plain strings and nothing in this class parses them.
		/// </summary>
		[DataMember()]
		public static Boolean IsValidDefaultValue = true;
		[DataMember()]
		public static Byte HWStateDefaultValue = 1;
		[DataMember()]
		public static Boolean UseDHCPDefaultValue = true;
		[DataMember()]
		public static String IPAddressDefaultValue = String.Empty;
		[DataMember()]
		public static String DNSIPAddressDefaultValue = String.Empty;
		[DataMember()]
		public static String SubnetMaskDefaultValue = "255.255.255.0";
		[DataMember()]
		public static String GatewayDefaultValue = "192.168.1.1";
		[DataMember()]
		public static UInt16 SoftwarePortDefaultValue = 10000;
		[DataMember()]
		public static UInt16 HTTPSWebPortDefaultValue = 443;
		[DataMember()]
		public static Boolean IP_TCP_EnabledDefaultValue = false;
		[DataMember()]
		public static Boolean HTTPS_EnabledDefaultValue = false;
		[DataMember()]
		public static Boolean HTTP_RedirectionDefaultValue = false;
		[DataMember()]
		public static Boolean SDK_RedirectionDefaultValue = false;
		[DataMember()]
		public static UInt32 LastSyncVersionDefaultValue = 0U;
		[DataMember()]
		public static UInt32 CurrentVersionDefaultValue = 0U;
		[DataMember()]
		public static Byte UnusedEntityFlagsDefaultValue = 0;
		[DataMember()]
		public static Byte UnusedOptionsDefaultValue = 0;
		[DataMember()]
		public static Int16 UnusedOptions2DefaultValue = 0;
		[DataMember()]
		public static Byte SyncStateDefaultValue = 0;

		[DataMember()]
		public virtual Boolean IsValid
		{
			get{ return m_IsValid; }
			set{
				// Setting the same value again leaves the flag clear. Once the flag is raised it
				// stays raised, even if the original value is restored, until ResetState runs.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean IsValid_IsDirty { get; private set; }

		[DataMember()]
		public virtual Guid ModuleId
		{
			get{ return m_ModuleId; }
			set{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean ModuleId_IsDirty { get; private set; }

		[DataMember()]
		public virtual Int32 HWId
		{
			get{ return m_HWId; }
			set{
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean HWId_IsDirty { get; private set; }

		[DataMember()]
		public virtual Byte HWState
		{
			get{ return m_HWState; }
			set{
				if (m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean HWState_IsDirty { get; private set; }

		[DataMember()]
		public virtual Boolean UseDHCP
		{
			get{ return m_UseDHCP; }
			set{
				if (m_UseDHCP != value)
				{
					m_UseDHCP = value;
					UseDHCP_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean UseDHCP_IsDirty { get; private set; }

		[DataMember()]
		public virtual String IPAddress
		{
			get{ return m_IPAddress; }
			set{
				// String != compares contents by ordinal value, so an equal string from another
				// source, or null replacing null, does not raise the flag. The address format is
				// not checked, and any string is stored.
				if (m_IPAddress != value)
				{
					m_IPAddress = value;
					IPAddress_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean IPAddress_IsDirty { get; private set; }

		[DataMember()]
		public virtual String DNSIPAddress
		{
			get{ return m_DNSIPAddress; }
			set{
				if (m_DNSIPAddress != value)
				{
					m_DNSIPAddress = value;
					DNSIPAddress_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean DNSIPAddress_IsDirty { get; private set; }

		[DataMember()]
		public virtual String SubnetMask
		{
			get{ return m_SubnetMask; }
			set{
				// Setting the mask to the default text after construction does not raise the flag,
				// because the constructor already stored that text.
				if (m_SubnetMask != value)
				{
					m_SubnetMask = value;
					SubnetMask_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean SubnetMask_IsDirty { get; private set; }

		[DataMember()]
		public virtual String Gateway
		{
			get{ return m_Gateway; }
			set{
				if (m_Gateway != value)
				{
					m_Gateway = value;
					Gateway_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean Gateway_IsDirty { get; private set; }

		[DataMember()]
		public virtual UInt16 SoftwarePort
		{
			// Stored as Int16 in the default unchecked context. Setting 40000 keeps -25536, which
			// SoftwarePortAsSigned returns, and this getter turns it back into 40000.
			get{ return (UInt16)m_SoftwarePort; }
			set{
				if (m_SoftwarePort != (Int16)value)
				{
					m_SoftwarePort = (Int16)value;
					SoftwarePort_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Raw signed view of the same field. Writing -1 here reads back as 65535 through
		/// SoftwarePort, and both views raise SoftwarePort_IsDirty.
		/// </summary>
		public virtual Int16 SoftwarePortAsSigned
		{
			get{ return m_SoftwarePort; }
			set{
				if (m_SoftwarePort != value)
				{
					m_SoftwarePort = value;
					SoftwarePort_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean SoftwarePort_IsDirty { get; private set; }

		[DataMember()]
		public virtual UInt16 WebPort
		{
			// Uses the same signed storage as SoftwarePort. The constructor never sets this port,
			// so a new instance reads 0 here.
			get{ return (UInt16)m_WebPort; }
			set{
				if (m_WebPort != (Int16)value)
				{
					m_WebPort = (Int16)value;
					WebPort_IsDirty = true;
				}
			}
		}
		public virtual Int16 WebPortAsSigned
		{
			get{ return m_WebPort; }
			set{
				if (m_WebPort != value)
				{
					m_WebPort = value;
					WebPort_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean WebPort_IsDirty { get; private set; }

		[DataMember()]
		public virtual UInt16 HTTPSWebPort
		{
			// The default of 443 fits in Int16, so both views read 443 after construction.
			get{ return (UInt16)m_HTTPSWebPort; }
			set{
				if (m_HTTPSWebPort != (Int16)value)
				{
					m_HTTPSWebPort = (Int16)value;
					HTTPSWebPort_IsDirty = true;
				}
			}
		}
		public virtual Int16 HTTPSWebPortAsSigned
		{
			get{ return m_HTTPSWebPort; }
			set{
				if (m_HTTPSWebPort != value)
				{
					m_HTTPSWebPort = value;
					HTTPSWebPort_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean HTTPSWebPort_IsDirty { get; private set; }

		[DataMember()]
		public virtual byte[] MACAddress
		{
			get{ return m_MACAddress; }
			set {
				// Arrays are compared by content. The flag is raised when either side is null
				// (including null over null), when the lengths differ, or when any byte differs.
				// The new reference is stored every time, so an equal copy replaces the old array
				// without raising the flag. Later edits to the caller's array are neither copied
				// nor tracked.
				if(m_MACAddress == null || value == null)
					MACAddress_IsDirty = true;
				else if(m_MACAddress.Length == value.Length)
				{
					// Walks from the last index down and stops at the first byte that differs. If
					// no byte differs, the flag keeps its previous value.
					for (Int32 i = value.Length - 1; i >= 0; --i)
					{
						if (m_MACAddress[i] != value[i])
						{
							MACAddress_IsDirty = true;
							break;
						}
					}
				}
				else
					MACAddress_IsDirty = true;
				m_MACAddress = value; }
		}

		[DataMember()]
		public virtual Boolean MACAddress_IsDirty { get; private set; }

		[DataMember()]
		public virtual String UserName
		{
			get{ return m_UserName; }
			set{
				if (m_UserName != value)
				{
					m_UserName = value;
					UserName_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean UserName_IsDirty { get; private set; }

		[DataMember()]
		public virtual byte[] Password
		{
			get{ return m_Password; }
			set {
				// Uses the same content comparison as MACAddress. For example, replacing {1,2,3}
				// with a new {1,2,3} leaves the flag clear, while {1,2} or {1,2,4} raises it.
				if(m_Password == null || value == null)
					Password_IsDirty = true;
				else if(m_Password.Length == value.Length)
				{
					for (Int32 i = value.Length - 1; i >= 0; --i)
					{
						if (m_Password[i] != value[i])
						{
							Password_IsDirty = true;
							break;
						}
					}
				}
				else
					Password_IsDirty = true;
				m_Password = value; }
		}

		[DataMember()]
		public virtual Boolean Password_IsDirty { get; private set; }

		[DataMember()]
		public virtual Boolean IP_TCP_Enabled
		{
			get{ return m_IP_TCP_Enabled; }
			set{
				if (m_IP_TCP_Enabled != value)
				{
					m_IP_TCP_Enabled = value;
					IP_TCP_Enabled_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean IP_TCP_Enabled_IsDirty { get; private set; }

		[DataMember()]
		public virtual Boolean HTTPS_Enabled
		{
			get{ return m_HTTPS_Enabled; }
			set{
				if (m_HTTPS_Enabled != value)
				{
					m_HTTPS_Enabled = value;
					HTTPS_Enabled_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean HTTPS_Enabled_IsDirty { get; private set; }

		[DataMember()]
		public virtual Boolean HTTP_Redirection
		{
			get{ return m_HTTP_Redirection; }
			set{
				if (m_HTTP_Redirection != value)
				{
					m_HTTP_Redirection = value;
					HTTP_Redirection_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean HTTP_Redirection_IsDirty { get; private set; }

		[DataMember()]
		public virtual Boolean SDK_Redirection
		{
			get{ return m_SDK_Redirection; }
			set{
				if (m_SDK_Redirection != value)
				{
					m_SDK_Redirection = value;
					SDK_Redirection_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean SDK_Redirection_IsDirty { get; private set; }

		[DataMember()]
		public virtual UInt32 LastSyncVersion
		{
			// Stored as Int32, so 4294967295 is kept as -1 and LastSyncVersionAsSigned returns -1.
			// Writes through either view raise LastSyncVersion_IsDirty.
			get{ return (UInt32)m_LastSyncVersion; }
			set{
				if (m_LastSyncVersion != (Int32)value)
				{
					m_LastSyncVersion = (Int32)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		public virtual Int32 LastSyncVersionAsSigned
		{
			get{ return m_LastSyncVersion; }
			set{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean LastSyncVersion_IsDirty { get; private set; }

		[DataMember()]
		public virtual UInt32 CurrentVersion
		{
			// The bits are reinterpreted the same way as for LastSyncVersion. The two versions are
			// separate fields, and nothing here compares or orders them.
			get{ return (UInt32)m_CurrentVersion; }
			set{
				if (m_CurrentVersion != (Int32)value)
				{
					m_CurrentVersion = (Int32)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		public virtual Int32 CurrentVersionAsSigned
		{
			get{ return m_CurrentVersion; }
			set{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean CurrentVersion_IsDirty { get; private set; }

		[DataMember()]
		public virtual Byte UnusedEntityFlags
		{
			get{ return m_UnusedEntityFlags; }
			set{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean UnusedEntityFlags_IsDirty { get; private set; }

		[DataMember()]
		public virtual Byte UnusedOptions
		{
			get{ return m_UnusedOptions; }
			set{
				if (m_UnusedOptions != value)
				{
					m_UnusedOptions = value;
					UnusedOptions_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean UnusedOptions_IsDirty { get; private set; }

		[DataMember()]
		public virtual Int16 UnusedOptions2
		{
			get{ return m_UnusedOptions2; }
			set{
				if (m_UnusedOptions2 != value)
				{
					m_UnusedOptions2 = value;
					UnusedOptions2_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean UnusedOptions2_IsDirty { get; private set; }

		[DataMember()]
		public virtual byte[] ConfigPadding
		{
			get{ return m_ConfigPadding; }
			set {
				// Uses the same content comparison as the other arrays. The constructor never
				// assigns this field, so it starts null, and the first assignment of anything,
				// even null, raises the flag.
				if(m_ConfigPadding == null || value == null)
					ConfigPadding_IsDirty = true;
				else if(m_ConfigPadding.Length == value.Length)
				{
					for (Int32 i = value.Length - 1; i >= 0; --i)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
					ConfigPadding_IsDirty = true;
				m_ConfigPadding = value; }
		}

		[DataMember()]
		public virtual Boolean ConfigPadding_IsDirty { get; private set; }

		[DataMember()]
		public virtual Byte SyncState
		{
			get{ return m_SyncState; }
			set{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean SyncState_IsDirty { get; private set; }

		public override Boolean HasChanges
		{
			// Returns true when any flag declared in this class is set. It reads no state from the
			// base class.
			get{ return (IsValid_IsDirty || ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || UseDHCP_IsDirty || IPAddress_IsDirty || DNSIPAddress_IsDirty || SubnetMask_IsDirty || Gateway_IsDirty || SoftwarePort_IsDirty || WebPort_IsDirty || HTTPSWebPort_IsDirty || MACAddress_IsDirty || UserName_IsDirty || Password_IsDirty || IP_TCP_Enabled_IsDirty || HTTPS_Enabled_IsDirty || HTTP_Redirection_IsDirty || SDK_Redirection_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || UnusedEntityFlags_IsDirty || UnusedOptions_IsDirty || UnusedOptions2_IsDirty || ConfigPadding_IsDirty || SyncState_IsDirty); }
		}

		/// <summary>
		/// Runs the base reset first and then clears every flag that HasChanges reads. A new
		/// tracked property must be added to both lists, or its changes will either be missed or
		/// never cleared.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			ModuleId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			UseDHCP_IsDirty = false;
			IPAddress_IsDirty = false;
			DNSIPAddress_IsDirty = false;
			SubnetMask_IsDirty = false;
			Gateway_IsDirty = false;
			SoftwarePort_IsDirty = false;
			WebPort_IsDirty = false;
			HTTPSWebPort_IsDirty = false;
			MACAddress_IsDirty = false;
			UserName_IsDirty = false;
			Password_IsDirty = false;
			IP_TCP_Enabled_IsDirty = false;
			HTTPS_Enabled_IsDirty = false;
			HTTP_Redirection_IsDirty = false;
			SDK_Redirection_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			UnusedOptions_IsDirty = false;
			UnusedOptions2_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
		}

		/// <summary>
		/// Returns a constant that does not depend on instance state; BaseIPClient returns 58
		/// instead.
		/// </summary>
		public override UInt16 GetHWEntityType()
		{
			return 28;
		}
	}
}
