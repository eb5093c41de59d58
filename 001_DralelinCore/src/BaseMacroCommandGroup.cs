/*
 * Holds the editable fields of a macro command group and tracks which ones have changed since the
 * last reset. Each property setter compares the incoming value with the stored one, and only on a
 * real change does it store the value and raise that property's private dirty flag. The
 * constructor assigns defaults through those setters and then calls ResetState, so a new instance
 * starts with no flags set. HasChanges ORs the flags so callers can tell whether anything needs
 * saving. Several unsigned properties keep their bits in signed fields, with a matching AsSigned
 * property that reads and writes the same storage.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
	/// <summary>
	/// Abstract base that carries all state and change tracking; MacroCommandGroup below is the
	/// concrete type that gets created and serialized.
	/// </summary>
	[DataContract]
	public abstract class BaseMacroCommandGroup : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Public Properties

		private bool m_IsValid;
		[DataMember]
		public virtual bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			// Assigning the value that is already stored leaves the dirty flag untouched, so
			// repeated identical writes do not count as changes.
			set
			{
				if ( m_IsValid != value ) 
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static bool IsValidDefaultValue = (bool)(true);
		[DataMember]
		public virtual bool IsValid_IsDirty 
		{ 
			get
			{
				return m_IsValid_IsDirty;
			}
			// The setter is private, so outside this class the flag is raised only by the IsValid
			// setter and cleared only by ResetState; the same holds for every other _IsDirty
			// property here.
			private set
			{
				m_IsValid_IsDirty = value; 
			}
		}
		private bool m_IsValid_IsDirty;

		private string m_DisplayName;
		[DataMember]
		public virtual string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			// String comparison here is by value, so assigning an equal string built elsewhere
			// does not mark the field dirty; null to empty string does.
			set
			{
				if ( m_DisplayName != value ) 
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DisplayName_IsDirty 
		{ 
			get
			{
				return m_DisplayName_IsDirty;
			}
			private set
			{
				m_DisplayName_IsDirty = value; 
			}
		}
		private bool m_DisplayName_IsDirty;

		private string m_Notes;
		[DataMember]
		public virtual string Notes
		{
			get
			{
				return m_Notes;
			}
			set
			{
				if ( m_Notes != value ) 
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool Notes_IsDirty 
		{ 
			get
			{
				return m_Notes_IsDirty;
			}
			private set
			{
				m_Notes_IsDirty = value; 
			}
		}
		private bool m_Notes_IsDirty;

		private int m_HWId;
		[DataMember]
		public virtual int HWId
		{
			get
			{
				return m_HWId;
			}
			set
			{
				if ( m_HWId != value ) 
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static int HWIdDefaultValue = (int)(-1);
		[DataMember]
		public virtual bool HWId_IsDirty 
		{ 
			get
			{
				return m_HWId_IsDirty;
			}
			private set
			{
				m_HWId_IsDirty = value; 
			}
		}
		private bool m_HWId_IsDirty;

		/// <summary>
		/// The bits are stored as a signed short but exposed as ushort; for example ObjectType =
		/// 65535 stores -1, and ObjectType reads it back as 65535.
		/// </summary>
		private short m_ObjectType;
		[DataMember]
		public virtual ushort ObjectType
		{
			get
			{
				unchecked { return (ushort)m_ObjectType; }
			}
			set
			{
				if ( m_ObjectType != (short)value ) 
				{
					m_ObjectType = (short)value;
					ObjectType_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Signed view of the same field as ObjectType, sharing its dirty flag, so a write through
		/// either property shows up in the other.
		/// </summary>
		public virtual short ObjectTypeAsSigned
		{
			get
			{
				return m_ObjectType;
			}
			set
			{
				if ( m_ObjectType != value ) 
				{
					m_ObjectType = value;
					ObjectType_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static ushort ObjectTypeDefaultValue = (ushort)(0);
		[DataMember]
		public virtual bool ObjectType_IsDirty 
		{ 
			get
			{
				return m_ObjectType_IsDirty;
			}
			private set
			{
				m_ObjectType_IsDirty = value; 
			}
		}
		private bool m_ObjectType_IsDirty;

		private byte m_HWState;
		[DataMember]
		public virtual byte HWState
		{
			get
			{
				return m_HWState;
			}
			set
			{
				if ( m_HWState != value ) 
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static byte HWStateDefaultValue = (byte)(1);
		[DataMember]
		public virtual bool HWState_IsDirty 
		{ 
			get
			{
				return m_HWState_IsDirty;
			}
			private set
			{
				m_HWState_IsDirty = value; 
			}
		}
		private bool m_HWState_IsDirty;

		private Guid m_ModuleId;
		[DataMember]
		public virtual Guid ModuleId
		{
			get
			{
				return m_ModuleId;
			}
			set
			{
				if ( m_ModuleId != value ) 
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ModuleId_IsDirty 
		{ 
			get
			{
				return m_ModuleId_IsDirty;
			}
			private set
			{
				m_ModuleId_IsDirty = value; 
			}
		}
		private bool m_ModuleId_IsDirty;

		/// <summary>
		/// The uint value is kept in an int field: 4294967295 is stored as -1 and read back
		/// unchanged through the unchecked cast, while LastSyncVersionAsSigned returns -1.
		/// </summary>
		private int m_LastSyncVersion;
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get
			{
				unchecked { return (uint)m_LastSyncVersion; }
			}
			set
			{
				if ( m_LastSyncVersion != (int)value ) 
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				return m_LastSyncVersion;
			}
			set
			{
				if ( m_LastSyncVersion != value ) 
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static uint LastSyncVersionDefaultValue = (uint)(0);
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty 
		{ 
			get
			{
				return m_LastSyncVersion_IsDirty;
			}
			private set
			{
				m_LastSyncVersion_IsDirty = value; 
			}
		}
		private bool m_LastSyncVersion_IsDirty;

		private int m_CurrentVersion;
		[DataMember]
		public virtual uint CurrentVersion
		{
			get
			{
				unchecked { return (uint)m_CurrentVersion; }
			}
			set
			{
				if ( m_CurrentVersion != (int)value ) 
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		public virtual int CurrentVersionAsSigned
		{
			get
			{
				return m_CurrentVersion;
			}
			set
			{
				if ( m_CurrentVersion != value ) 
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static uint CurrentVersionDefaultValue = (uint)(0);
		[DataMember]
		public virtual bool CurrentVersion_IsDirty 
		{ 
			get
			{
				return m_CurrentVersion_IsDirty;
			}
			private set
			{
				m_CurrentVersion_IsDirty = value; 
			}
		}
		private bool m_CurrentVersion_IsDirty;

		private byte m_UnusedEntityFlags;
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get
			{
				return m_UnusedEntityFlags;
			}
			set
			{
				if ( m_UnusedEntityFlags != value ) 
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = (byte)(0);
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty 
		{ 
			get
			{
				return m_UnusedEntityFlags_IsDirty;
			}
			private set
			{
				m_UnusedEntityFlags_IsDirty = value; 
			}
		}
		private bool m_UnusedEntityFlags_IsDirty;

		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get
			{
				return m_ConfigPadding;
			}
			// Arrays are compared element by element rather than by reference, so passing a new
			// array with the same contents does not raise the flag, but the new reference is still
			// stored below.
			set
			{
				// If either the old or the new array is null the flag is raised, even when both
				// are null.
				if ( m_ConfigPadding == null || value == null )
				{
					ConfigPadding_IsDirty = true;
				}
				else if ( m_ConfigPadding.Length == value.Length )
				{
					// The scan runs from the last byte down and stops at the first difference; for
					// example [1,2,3] replaced by [1,2,4] is flagged at i = 2.
					for( int i = value.Length - 1; i >= 0; i-- )
					{
						if ( m_ConfigPadding[i] != value[i] ) {
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					ConfigPadding_IsDirty = true;
				}
				// The stored reference is replaced in every branch, including when the flag was
				// not raised; the caller's array is kept as-is.
				m_ConfigPadding = value;
			}
		}
		[DataMember]
		public virtual bool ConfigPadding_IsDirty 
		{ 
			get
			{
				return m_ConfigPadding_IsDirty;
			}
			private set
			{
				m_ConfigPadding_IsDirty = value; 
			}
		}
		private bool m_ConfigPadding_IsDirty;

		private byte m_SyncState;
		[DataMember]
		public virtual byte SyncState
		{
			get
			{
				return m_SyncState;
			}
			set
			{
				if ( m_SyncState != value ) 
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static byte SyncStateDefaultValue = (byte)(0);
		[DataMember]
		public virtual bool SyncState_IsDirty 
		{ 
			get
			{
				return m_SyncState_IsDirty;
			}
			private set
			{
				m_SyncState_IsDirty = value; 
			}
		}
		private bool m_SyncState_IsDirty;

		private int m_OwnerHWSerialNumber;
		[DataMember]
		public virtual uint OwnerHWSerialNumber
		{
			get
			{
				unchecked { return (uint)m_OwnerHWSerialNumber; }
			}
			set
			{
				if ( m_OwnerHWSerialNumber != (int)value ) 
				{
					m_OwnerHWSerialNumber = (int)value;
					OwnerHWSerialNumber_IsDirty = true;
				}
			}
		}
		public virtual int OwnerHWSerialNumberAsSigned
		{
			get
			{
				return m_OwnerHWSerialNumber;
			}
			set
			{
				if ( m_OwnerHWSerialNumber != value ) 
				{
					m_OwnerHWSerialNumber = value;
					OwnerHWSerialNumber_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static uint OwnerHWSerialNumberDefaultValue = (uint)(0);
		[DataMember]
		public virtual bool OwnerHWSerialNumber_IsDirty 
		{ 
			get
			{
				return m_OwnerHWSerialNumber_IsDirty;
			}
			private set
			{
				m_OwnerHWSerialNumber_IsDirty = value; 
			}
		}
		private bool m_OwnerHWSerialNumber_IsDirty;

		private short m_OwnerEntityType;
		[DataMember]
		public virtual ushort OwnerEntityType
		{
			get
			{
				unchecked { return (ushort)m_OwnerEntityType; }
			}
			set
			{
				if ( m_OwnerEntityType != (short)value ) 
				{
					m_OwnerEntityType = (short)value;
					OwnerEntityType_IsDirty = true;
				}
			}
		}
		public virtual short OwnerEntityTypeAsSigned
		{
			get
			{
				return m_OwnerEntityType;
			}
			set
			{
				if ( m_OwnerEntityType != value ) 
				{
					m_OwnerEntityType = value;
					OwnerEntityType_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static ushort OwnerEntityTypeDefaultValue = (ushort)(0);
		[DataMember]
		public virtual bool OwnerEntityType_IsDirty 
		{ 
			get
			{
				return m_OwnerEntityType_IsDirty;
			}
			private set
			{
				m_OwnerEntityType_IsDirty = value; 
			}
		}
		private bool m_OwnerEntityType_IsDirty;

		private int m_OwnerHWId;
		[DataMember]
		public virtual uint OwnerHWId
		{
			get
			{
				unchecked { return (uint)m_OwnerHWId; }
			}
			set
			{
				if ( m_OwnerHWId != (int)value ) 
				{
					m_OwnerHWId = (int)value;
					OwnerHWId_IsDirty = true;
				}
			}
		}
		public virtual int OwnerHWIdAsSigned
		{
			get
			{
				return m_OwnerHWId;
			}
			set
			{
				if ( m_OwnerHWId != value ) 
				{
					m_OwnerHWId = value;
					OwnerHWId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static uint OwnerHWIdDefaultValue = (uint)(0);
		[DataMember]
		public virtual bool OwnerHWId_IsDirty 
		{ 
			get
			{
				return m_OwnerHWId_IsDirty;
			}
			private set
			{
				m_OwnerHWId_IsDirty = value; 
			}
		}
		private bool m_OwnerHWId_IsDirty;

		private byte m_ScenarioNumber;
		[DataMember]
		public virtual byte ScenarioNumber
		{
			get
			{
				return m_ScenarioNumber;
			}
			set
			{
				if ( m_ScenarioNumber != value ) 
				{
					m_ScenarioNumber = value;
					ScenarioNumber_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static byte ScenarioNumberDefaultValue = (byte)(0);
		[DataMember]
		public virtual bool ScenarioNumber_IsDirty 
		{ 
			get
			{
				return m_ScenarioNumber_IsDirty;
			}
			private set
			{
				m_ScenarioNumber_IsDirty = value; 
			}
		}
		private bool m_ScenarioNumber_IsDirty;

		private short m_ScenarioIndex;
		[DataMember]
		public virtual ushort ScenarioIndex
		{
			get
			{
				unchecked { return (ushort)m_ScenarioIndex; }
			}
			set
			{
				if ( m_ScenarioIndex != (short)value ) 
				{
					m_ScenarioIndex = (short)value;
					ScenarioIndex_IsDirty = true;
				}
			}
		}
		public virtual short ScenarioIndexAsSigned
		{
			get
			{
				return m_ScenarioIndex;
			}
			set
			{
				if ( m_ScenarioIndex != value ) 
				{
					m_ScenarioIndex = value;
					ScenarioIndex_IsDirty = true;
				}
			}
		}
		[DataMember]
		public static ushort ScenarioIndexDefaultValue = (ushort)(0);
		[DataMember]
		public virtual bool ScenarioIndex_IsDirty 
		{ 
			get
			{
				return m_ScenarioIndex_IsDirty;
			}
			private set
			{
				m_ScenarioIndex_IsDirty = value; 
			}
		}
		private bool m_ScenarioIndex_IsDirty;

		#endregion

		#region Constructors

		/// <summary>
		/// DisplayName, Notes, ModuleId and ConfigPadding get no assignment here, so they keep the
		/// field defaults of null, null, Guid.Empty and null.
		/// </summary>
		public BaseMacroCommandGroup() : base()
		{
			IsValid = (bool)IsValidDefaultValue;
			HWId = (int)HWIdDefaultValue;
			ObjectType = (ushort)ObjectTypeDefaultValue;
			HWState = (byte)HWStateDefaultValue;
			LastSyncVersion = (uint)LastSyncVersionDefaultValue;
			CurrentVersion = (uint)CurrentVersionDefaultValue;
			UnusedEntityFlags = (byte)UnusedEntityFlagsDefaultValue;
			SyncState = (byte)SyncStateDefaultValue;
			OwnerHWSerialNumber = (uint)OwnerHWSerialNumberDefaultValue;
			OwnerEntityType = (ushort)OwnerEntityTypeDefaultValue;
			OwnerHWId = (uint)OwnerHWIdDefaultValue;
			ScenarioNumber = (byte)ScenarioNumberDefaultValue;
			ScenarioIndex = (ushort)ScenarioIndexDefaultValue;
			// This call must come last: the default assignments above can raise flags (HWId, for
			// instance, goes from 0 to -1), and ResetState clears them so a fresh object reports
			// HasChanges as false.
			ResetState();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Calls the base reset first and then clears all seventeen flags declared in this class,
		/// the same set that HasChanges reads. A property added to this class needs its flag
		/// cleared here.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			ObjectType_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
			OwnerHWSerialNumber_IsDirty = false;
			OwnerEntityType_IsDirty = false;
			OwnerHWId_IsDirty = false;
			ScenarioNumber_IsDirty = false;
			ScenarioIndex_IsDirty = false;
		}

		/// <summary>
		/// True as soon as any one of the seventeen flags is set. Only this class's flags are read;
		/// base.HasChanges is not consulted.
		/// </summary>
		public override bool HasChanges
		{
			get 
			{ 
				return
					IsValid_IsDirty ||
					DisplayName_IsDirty ||
					Notes_IsDirty ||
					HWId_IsDirty ||
					ObjectType_IsDirty ||
					HWState_IsDirty ||
					ModuleId_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					UnusedEntityFlags_IsDirty ||
					ConfigPadding_IsDirty ||
					SyncState_IsDirty ||
					OwnerHWSerialNumber_IsDirty ||
					OwnerEntityType_IsDirty ||
					OwnerHWId_IsDirty ||
					ScenarioNumber_IsDirty ||
					ScenarioIndex_IsDirty;
			}
		}

		/// <summary>
		/// Returns the same fixed type code for every instance, whatever the values of its
		/// properties.
		/// </summary>
		public override ushort GetHWEntityType() { return 201; }

		#endregion
	}

	/// <summary>
	/// Concrete type with no members of its own; all behaviour comes from BaseMacroCommandGroup.
	/// </summary>
	[DataContract]
	[KnownType(typeof(MacroCommandGroup))]
	public class MacroCommandGroup : BaseMacroCommandGroup, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Constructors

		public MacroCommandGroup() : base()
		{
		}

		#endregion
	}
}
