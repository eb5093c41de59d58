/*
 * Holds the saved settings of an IP client tied to a hardware record. Each property sets its own
 * dirty flag only when a write changes the stored value. HasChanges reports whether any flag is
 * set, and ResetState clears them all. Values shown as unsigned are stored in signed fields, and
 * each has an AsSigned twin that reads or writes the same bits.
 */
using System;
using System.Runtime.Serialization;

using Dralelin.Core;

namespace Dralelin.Core
{
	/// <summary>
	/// Abstract contract base, so concrete client types inherit all of the change tracking and the
	/// fixed hardware entity type.
	/// </summary>
	[DataContract()]
	public abstract class BaseIPClient
		: BaseEntity, IHWBoundEntity, IModuleId
	{
		/// <summary>
		/// Ports, serial number and versions are kept in signed fields of the same width, so the
		/// unsigned property and its AsSigned twin share one set of stored bits.
		/// </summary>
		bool m_IsValid;
		Guid m_ModuleId;
		int m_HWId;
		byte m_HWState;
		Int32? m_HWSerialNumber;
		String m_Label;
		String m_IPAddress;
		short m_SoftwarePort;
		short m_WebPort;
		String m_UserName;
		byte[] m_Password;
		String m_URL;
		int m_LastSyncVersion;
		int m_CurrentVersion;
		byte m_SyncState;

		/// <summary>
		/// Every assignment goes through a setter, so a default that differs from the field's zero
		/// value raises its flag, as IsValid does when it goes from false to true. ResetState has
		/// to stay last, or a new object would report HasChanges as true. ModuleId, HWId,
		/// HWSerialNumber, Label, UserName, Password and URL keep their type defaults.
		/// </summary>
		public BaseIPClient()
		{
			IsValid = IsValidDefaultValue;
			HWState = HWStateDefaultValue;
			IPAddress = IPAddressDefaultValue;
			SoftwarePort = SoftwarePortDefaultValue;
			WebPort = WebPortDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			SyncState = SyncStateDefaultValue;
			ResetState();
		}

		/// <summary>
		/// These static defaults are shared by all instances and read only in the constructor, so
		/// changing one affects only objects built afterwards.
		/// </summary>
		[DataMember()]
		public static Boolean IsValidDefaultValue = true;
		[DataMember()]
		public static Byte HWStateDefaultValue = 1;
		[DataMember()]
		public static String IPAddressDefaultValue = String.Empty;
		[DataMember()]
		public static UInt16 SoftwarePortDefaultValue = 10000;
		[DataMember()]
		public static UInt16 WebPortDefaultValue = 80;
		[DataMember()]
		public static UInt32 LastSyncVersionDefaultValue = 0U;
		[DataMember()]
		public static UInt32 CurrentVersionDefaultValue = 0U;
		[DataMember()]
		public static Byte SyncStateDefaultValue = 0;

		[DataMember()]
		public virtual Boolean IsValid
		{
			get{ return m_IsValid; }
			set{
				// Setting the same value again leaves the flag clear. Once the flag is raised it
				// stays raised, even if the old value is put back, until ResetState runs.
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
		public virtual UInt32? HWSerialNumber
		{
			// Casting between Int32? and UInt32? keeps null and reinterprets the bits in the
			// default unchecked context. Setting 3000000000 stores -1294967296, and
			// HWSerialNumberAsSigned returns that number. Both views raise the same flag.
			get{ return (UInt32?)m_HWSerialNumber; }
			set{
				if (m_HWSerialNumber != (Int32?)value)
				{
					m_HWSerialNumber = (Int32?)value;
					HWSerialNumber_IsDirty = true;
				}
			}
		}
		public virtual Int32? HWSerialNumberAsSigned
		{
			get{ return m_HWSerialNumber; }
			set{
				if (m_HWSerialNumber != value)
				{
					m_HWSerialNumber = value;
					HWSerialNumber_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean HWSerialNumber_IsDirty { get; private set; }

		[DataMember()]
		public virtual String Label
		{
			get{ return m_Label; }
			set{
				// String != compares contents, so an equal string from somewhere else, or null
				// replacing null, leaves the flag clear.
				if (m_Label != value)
				{
					m_Label = value;
					Label_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean Label_IsDirty { get; private set; }

		[DataMember()]
		public virtual String IPAddress
		{
			get{ return m_IPAddress; }
			set{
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
		public virtual UInt16 SoftwarePort
		{
			// Ports above 32767 are stored as negative numbers. For example, 40000 is kept as
			// -25536, which SoftwarePortAsSigned returns, while this property reads back 40000.
			get{ return (UInt16)m_SoftwarePort; }
			set{
				if (m_SoftwarePort != (Int16)value)
				{
					m_SoftwarePort = (Int16)value;
					SoftwarePort_IsDirty = true;
				}
			}
		}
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
				// The flag is raised when either array is null (including when both are null),
				// when the lengths differ, or when any byte differs. The new reference is stored
				// in every case, so an equal copy replaces the old array without raising the flag.
				if(m_Password == null || value == null)
					Password_IsDirty = true;
				else if(m_Password.Length == value.Length)
				{
					// Scans from the last byte down and stops at the first mismatch.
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
		public virtual String URL
		{
			get{ return m_URL; }
			set{
				if (m_URL != value)
				{
					m_URL = value;
					URL_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual Boolean URL_IsDirty { get; private set; }

		[DataMember()]
		public virtual UInt32 LastSyncVersion
		{
			// A UInt32 such as 4294967295 is stored as -1 here, and CurrentVersion works the same
			// way.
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
			get{ return (IsValid_IsDirty || ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || HWSerialNumber_IsDirty || Label_IsDirty || IPAddress_IsDirty || SoftwarePort_IsDirty || WebPort_IsDirty || UserName_IsDirty || Password_IsDirty || URL_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty); }
		}

		/// <summary>
		/// Runs the base reset first and then clears every flag that HasChanges reads. A new
		/// tracked property must be added both here and in HasChanges.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			ModuleId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			HWSerialNumber_IsDirty = false;
			Label_IsDirty = false;
			IPAddress_IsDirty = false;
			SoftwarePort_IsDirty = false;
			WebPort_IsDirty = false;
			UserName_IsDirty = false;
			Password_IsDirty = false;
			URL_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
		}

		/// <summary>
		/// Returns a constant that does not depend on the instance; BaseIPConnection returns 28.
		/// </summary>
		public override UInt16 GetHWEntityType()
		{
			return 58;
		}
	}
}
