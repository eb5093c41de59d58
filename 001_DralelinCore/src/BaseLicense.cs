/*
 * Holds one license record as change-tracked properties: scalar setters store a new value only
 * when it differs from the backing field and then raise that property's dirty flag, while byte
 * arrays are compared element by element and always stored. HasChanges reports whether any of
 * these flags is set and ResetState lowers them all. Numbers exposed unsigned are kept in signed
 * backing fields, with a second signed view sharing field and flag. The constructor applies
 * defaults through the setters and finishes with ResetState, so a new object starts clean.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Abstract, so only a subclass such as License below can be instantiated.
	/// </summary>
	[DataContract]
	public abstract class BaseLicense : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
	{
		#region Properties
		private bool m_IsValid;
		[DataMember]
		public static bool IsValidDefaultValue = true;
		/// <summary>
		/// Writing the value already held is a no-op for the flag, so repeated assignments of the
		/// same value never mark the record as changed.
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }
		
		/// <summary>
		/// ModuleId has no default assignment in the constructor, so it starts as Guid.Empty;
		/// setting Guid.Empty afterwards is not a change.
		/// </summary>
		private Guid m_ModuleId;
		[DataMember]
		public virtual Guid ModuleId
		{
			get { return m_ModuleId; }
			set
			{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }
		
		private int m_HWId;
		[DataMember]
		public static int HWIdDefaultValue = 0;
		[DataMember]
		public virtual int HWId
		{
			get { return m_HWId; }
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }
		
		private byte m_HWState;
		[DataMember]
		public static byte HWStateDefaultValue = 1;
		[DataMember]
		public virtual byte HWState
		{
			get { return m_HWState; }
			set
			{
				if (m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }
		
		private string m_DisplayName;
		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				// Uses string equality, which is ordinal: a change of letter case marks the field
				// dirty, and replacing null with an empty string also counts as a change.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }
		
		private bool m_LicenseState;
		[DataMember]
		public static bool LicenseStateDefaultValue = false;
		[DataMember]
		public virtual bool LicenseState
		{
			get { return m_LicenseState; }
			set
			{
				// LicenseState and LicenseIsValid are separate fields with separate flags; both
				// default to false via the constructor, so assigning false to a new instance
				// raises neither flag.
				if (m_LicenseState != value)
				{
					m_LicenseState = value;
					LicenseState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LicenseState_IsDirty { get; private set; }
		
		private bool m_LicenseIsValid;
		[DataMember]
		public static bool LicenseIsValidDefaultValue = false;
		[DataMember]
		public virtual bool LicenseIsValid
		{
			get { return m_LicenseIsValid; }
			set
			{
				if (m_LicenseIsValid != value)
				{
					m_LicenseIsValid = value;
					LicenseIsValid_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LicenseIsValid_IsDirty { get; private set; }
		
		private byte[] m_LicenseKey;
		[DataMember]
		public virtual byte[] LicenseKey
		{
			get { return m_LicenseKey; }
			set
			{
				// A null on either side raises LicenseKey_IsDirty, including null assigned over
				// null.
				if (m_LicenseKey == null || value == null)
				{
					LicenseKey_IsDirty = true;
				}
				else if (m_LicenseKey.Length != value.Length)
				{
					LicenseKey_IsDirty = true;
				}
				else
				{
					// Compares from the highest index downward and breaks at the first differing
					// byte; same-length arrays with equal bytes leave the flag untouched.
					for (int i = value.Length - 1; i >= 0; i--)
					{
						if (m_LicenseKey[i] != value[i])
						{
							LicenseKey_IsDirty = true;
							break;
						}
					}
				}
				// Stored by reference whatever the comparison found, so the getter returns the
				// caller's array and later edits to it are not flagged.
				m_LicenseKey = value;
			}
		}
		[DataMember]
		public virtual bool LicenseKey_IsDirty { get; private set; }
		
		private int m_LastSyncVersion;
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get { return (uint)m_LastSyncVersion; }
			set
			{
				// The uint is cast to int before comparing: 4294967295 is stored as -1, and the
				// getter casts back to 4294967295 in an unchecked context.
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		
		private int m_CurrentVersion;
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;
		[DataMember]
		public virtual uint CurrentVersion
		{
			get { return (uint)m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		
		private byte m_UnusedEntityFlags;
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		
		private DateTime? m_ActivationDate;
		[DataMember]
		public virtual DateTime? ActivationDate
		{
			get { return m_ActivationDate; }
			set
			{
				// Lifted DateTime? comparison uses ticks only, so a value that differs only in
				// DateTimeKind counts as equal and is neither stored nor flagged.
				if (m_ActivationDate != value)
				{
					m_ActivationDate = value;
					ActivationDate_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ActivationDate_IsDirty { get; private set; }
		
		private DateTime? m_ExpirationDate;
		[DataMember]
		public virtual DateTime? ExpirationDate
		{
			get { return m_ExpirationDate; }
			set
			{
				if (m_ExpirationDate != value)
				{
					m_ExpirationDate = value;
					ExpirationDate_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ExpirationDate_IsDirty { get; private set; }
		
		private short m_ObjectType;
		[DataMember]
		public virtual ushort ObjectType
		{
			get { return (ushort)m_ObjectType; }
			set
			{
				// Unsigned values above 32767 wrap when cast to short: 40000 is stored as -25536
				// and read back as 40000 through this getter.
				if (m_ObjectType != (short)value)
				{
					m_ObjectType = (short)value;
					ObjectType_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Shares m_ObjectType and ObjectType_IsDirty with ObjectType; not a DataMember, so it is
		/// left out of the serialized contract.
		/// </summary>
		public virtual short ObjectTypeAsSigned
		{
			get { return m_ObjectType; }
			set
			{
				if (m_ObjectType != value)
				{
					m_ObjectType = value;
					ObjectType_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ObjectType_IsDirty { get; private set; }
		
		private short m_ProductId;
		[DataMember]
		public virtual ushort ProductId
		{
			get { return (ushort)m_ProductId; }
			set
			{
				// Same short-backed scheme as ObjectType; 65535 is held as -1.
				if (m_ProductId != (short)value)
				{
					m_ProductId = (short)value;
					ProductId_IsDirty = true;
				}
			}
		}
		public virtual short ProductIdAsSigned
		{
			get { return m_ProductId; }
			set
			{
				if (m_ProductId != value)
				{
					m_ProductId = value;
					ProductId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ProductId_IsDirty { get; private set; }
		
		private short m_FamilyId;
		[DataMember]
		public virtual ushort FamilyId
		{
			get { return (ushort)m_FamilyId; }
			set
			{
				if (m_FamilyId != (short)value)
				{
					m_FamilyId = (short)value;
					FamilyId_IsDirty = true;
				}
			}
		}
		public virtual short FamilyIdAsSigned
		{
			get { return m_FamilyId; }
			set
			{
				if (m_FamilyId != value)
				{
					m_FamilyId = value;
					FamilyId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool FamilyId_IsDirty { get; private set; }
		
		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// Same content comparison as LicenseKey: null on either side, a length difference
				// or any unequal byte raises ConfigPadding_IsDirty.
				if (m_ConfigPadding == null || value == null)
				{
					ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length != value.Length)
				{
					ConfigPadding_IsDirty = true;
				}
				else
				{
					for (int i = value.Length - 1; i >= 0; i--)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				m_ConfigPadding = value;
			}
		}
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		
		private byte m_SyncState;
		[DataMember]
		public static byte SyncStateDefaultValue = 0;
		[DataMember]
		public virtual byte SyncState
		{
			get { return m_SyncState; }
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		
		
		
		public override bool HasChanges
		{
			get
			{
				// True as soon as any one of the eighteen flags declared here is set; the base
				// class's HasChanges is not consulted.
				return 
					IsValid_IsDirty ||
					ModuleId_IsDirty ||
					HWId_IsDirty ||
					HWState_IsDirty ||
					DisplayName_IsDirty ||
					LicenseState_IsDirty ||
					LicenseIsValid_IsDirty ||
					LicenseKey_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					UnusedEntityFlags_IsDirty ||
					ActivationDate_IsDirty ||
					ExpirationDate_IsDirty ||
					ObjectType_IsDirty ||
					ProductId_IsDirty ||
					FamilyId_IsDirty ||
					ConfigPadding_IsDirty ||
					SyncState_IsDirty;
			}
		}
		#endregion

		public BaseLicense() : base()
		{
			// Assigns only the properties with a static default; DisplayName, LicenseKey, the
			// dates, ObjectType, ProductId, FamilyId and ConfigPadding keep their type defaults of
			// null or zero.
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			LicenseState = LicenseStateDefaultValue;
			LicenseIsValid = LicenseIsValidDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			SyncState = SyncStateDefaultValue;
			// Runs last so the flags raised by the default assignments above are cleared.
			ResetState();
		}

		public override void ResetState()
		{
			// Base state is reset before this class's flags; property values themselves are kept.
			base.ResetState();
			IsValid_IsDirty = false;
			ModuleId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			DisplayName_IsDirty = false;
			LicenseState_IsDirty = false;
			LicenseIsValid_IsDirty = false;
			LicenseKey_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ActivationDate_IsDirty = false;
			ExpirationDate_IsDirty = false;
			ObjectType_IsDirty = false;
			ProductId_IsDirty = false;
			FamilyId_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
		}
		
		#region HW Bindings
		public override ushort GetHWEntityType()
		{
			// Fixed type code for license records, independent of any field value.
			return 88;
		}
		#endregion
		
		#region Ancestors
		#region Ancestor: IHWBoundEntity
		#endregion

		#region Ancestor: IModuleId
		#endregion

		#region Ancestor: ILabeledEntity
		#endregion

		#endregion
	}
	
	/// <summary>
	/// Concrete License type; it adds no members and relies on the base constructor for defaults
	/// and clean flags.
	/// </summary>
	[DataContract]
	[KnownType(typeof(License))]
	public class License : BaseLicense
	{
		public License() : base() { }
		
	}
}
