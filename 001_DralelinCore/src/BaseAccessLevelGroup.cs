/*
 * Holds an entity's validity, read-only and delete-protection flags, a display name, notes, a
 * hardware id, two single-byte state values and a padding byte array, and records per field
 * whether it changed since the last reset. Setters raise a field's dirty flag only on a real
 * change, HasChanges ORs all nine flags, and ResetState clears them. The constructor applies the
 * public static defaults through the setters and then resets, so new objects start clean.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseAccessLevelGroup : BaseEntity, IHWUniversalEntity,IStandardEntity,ILabeledEntity
    {
		/// <summary>
		/// These are mutable public statics shared by all instances and applied by the constructor;
		/// reassigning one changes the defaults of objects built later.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;
		[DataMember]
		public static bool IsReadOnlyDefaultValue = false;
		[DataMember]
		public static bool CanNotBeDeletedDefaultValue = false;
		[DataMember]
		public static int HWIdDefaultValue = -1;
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		[DataMember]
		public static byte OfflineSyncStateDefaultValue = 0;

		private bool m_IsValid;
		private bool m_IsReadOnly;
		private bool m_CanNotBeDeleted;
		private string m_DisplayName;
		private string m_Notes;
		private int m_HWId;
		private byte m_UnusedEntityFlags;
		private byte[] m_ConfigPadding;
		private byte m_OfflineSyncState;

		[DataMember]
		public virtual bool IsValid
        {
            get { return m_IsValid; }
            set
            {
                // Every scalar setter here follows this shape: writing the current value again
                // leaves the dirty flag untouched.
                if (m_IsValid != value)
                {
                    m_IsValid = value;
                    IsValid_IsDirty = true;
                }
            }
        }

		/// <summary>
		/// The private setter means only this class's property setters and ResetState can change
		/// the flag.
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

		[DataMember]
		public virtual bool IsReadOnly
        {
            get { return m_IsReadOnly; }
            set
            {
                if (m_IsReadOnly != value)
                {
                    m_IsReadOnly = value;
                    IsReadOnly_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool IsReadOnly_IsDirty { get; private set; }

		[DataMember]
		public virtual bool CanNotBeDeleted
        {
            get { return m_CanNotBeDeleted; }
            set
            {
                if (m_CanNotBeDeleted != value)
                {
                    m_CanNotBeDeleted = value;
                    CanNotBeDeleted_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool CanNotBeDeleted_IsDirty { get; private set; }

		[DataMember]
		public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                // Strings are compared by content: an equal string is no change, but null versus
                // an empty string is.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }

		[DataMember]
		public virtual string Notes
        {
            get { return m_Notes; }
            set
            {
                if (m_Notes != value)
                {
                    m_Notes = value;
                    Notes_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }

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

		[DataMember]
		public virtual byte[] ConfigPadding
        {
            get { return m_ConfigPadding; }
            set
            {
                // A null on either side always counts as a change, even null over null; since the
                // field starts null, the first assignment always marks dirty.
                if( m_ConfigPadding == null || value == null )
                {
                    ConfigPadding_IsDirty = true;
                }
                else if( m_ConfigPadding.Length == value.Length )
                {
                    // Arrays of equal length are compared byte by byte from the end, stopping at
                    // the first mismatch.
                    for( int i = value.Length-1; i >= 0; i-- )
                    {
                        if( m_ConfigPadding[i] != value[i] )
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    ConfigPadding_IsDirty = true;
                }
                
                // The caller's array itself is stored, so later in-place edits to it are not
                // tracked.
                m_ConfigPadding = value;
            }
        }

		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

		[DataMember]
		public virtual byte OfflineSyncState
        {
            get { return m_OfflineSyncState; }
            set
            {
                if (m_OfflineSyncState != value)
                {
                    m_OfflineSyncState = value;
                    OfflineSyncState_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool OfflineSyncState_IsDirty { get; private set; }


		/// <summary>
		/// Covers only the nine flags declared here; the base class's HasChanges is not combined
		/// in.
		/// </summary>
		public override bool HasChanges
        {
            get
            {
                return IsValid_IsDirty ||
                       IsReadOnly_IsDirty ||
                       CanNotBeDeleted_IsDirty ||
                       DisplayName_IsDirty ||
                       Notes_IsDirty ||
                       HWId_IsDirty ||
                       UnusedEntityFlags_IsDirty ||
                       ConfigPadding_IsDirty ||
                       OfflineSyncState_IsDirty;
            }
        }


		/// <summary>
		/// IsValid's true and HWId's -1 differ from the fields' false and zero, so their setters
		/// mark dirty; the other defaults match the zeroed fields. DisplayName, Notes and
		/// ConfigPadding stay null. ResetState then clears every flag.
		/// </summary>
		public BaseAccessLevelGroup()
        {
          IsValid = IsValidDefaultValue;
          IsReadOnly = IsReadOnlyDefaultValue;
          CanNotBeDeleted = CanNotBeDeletedDefaultValue;
          HWId = HWIdDefaultValue;
          UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
          OfflineSyncState = OfflineSyncStateDefaultValue;

          ResetState();
        }


		/// <summary>
		/// The base reset runs first, then the nine local flags are cleared; values are kept.
		/// </summary>
		public override void ResetState()
        {
            base.ResetState();

			IsValid_IsDirty = false;
			IsReadOnly_IsDirty = false;
			CanNotBeDeleted_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			OfflineSyncState_IsDirty = false;

        }


        public override ushort GetHWEntityType()
        {
            // A fixed code, identical for all instances and not derived from any field value.
            return 120;
        }
    }
}
