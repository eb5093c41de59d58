using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	#region BaseAccessLevel Declaration
	
	/// <summary>
	/// BaseAccessLevel Entity
	/// </summary>
	[DataContract]	
	public abstract class BaseAccessLevel : BaseEntity, IHWUniversalEntity, IStandardEntity, ILabeledEntity 
	{
		#region Default Values

        /// <summary>
        /// Static and shared by every instance: changing it changes the defaults for all later
        /// access levels in the process.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        
        [DataMember]
        public static bool IsReadOnlyDefaultValue = false;
        
        /// <summary>
        /// -1 is the default before a hardware id is bound.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = -1;
        
        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        
        [DataMember]
        public static byte OfflineSyncStateDefaultValue = 0;

		#endregion

		#region Attribute Members

		#region IsValid
		
        /// <summary>
        /// IsValid attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access,is-valid
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: A flag to indicate if the entity configuration is valid. If it is not valid, the unit is in a disabled state
		/// </summary>
		private bool m_IsValid;
		/// <summary>
		/// Setting the same value leaves the dirty flag alone, so only real changes are
		/// synchronised.
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
            get{ return m_IsValid; }
			set
			{ 
				// Dirty means changed since the last ResetState, not different from the hardware;
				// setting a value back to what it was leaves the flag set.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "IsValidIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool IsValid_IsDirty{get; private set;}
		#endregion

		#region IsReadOnly
		
        /// <summary>
        /// IsReadOnly attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access,is-read-only
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: A flag to instruct the unit that it may not modify the entity configuration
		/// </summary>
		private bool m_IsReadOnly;
		[DataMember]
		public virtual bool IsReadOnly
		{
            get{ return m_IsReadOnly; }
			set
			{ 
				if (m_IsReadOnly != value)
				{
					m_IsReadOnly = value;
					IsReadOnly_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "IsReadOnlyIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool IsReadOnly_IsDirty{get; private set;}
		#endregion

		#region DisplayName
		
        /// <summary>
        /// DisplayName attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access,display-name
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Human readable identifier for the entity, e.g. Main, Evening, Custodian, User etc
		/// </summary>
		private string m_DisplayName;
		[DataMember]
		public virtual string DisplayName
		{
            get{ return m_DisplayName; }
			set
			{ 
				// Plain string comparison; any change counts, including null to an empty string or
				// the other way.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "DisplayNameIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool DisplayName_IsDirty{get; private set;}
		#endregion

		#region Notes
		
        /// <summary>
        /// Notes attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access,notes
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: A reference field to enable a site to describe what the entity is for
		/// </summary>
		private string m_Notes;
		[DataMember]
		public virtual string Notes
		{
            get{ return m_Notes; }
			set
			{ 
				if (m_Notes != value)
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "NotesIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool Notes_IsDirty{get; private set;}
		#endregion

		#region HWId
		
        /// <summary>
        /// HWId attribute
		/// 
		/// Key: Yes
		///
		/// Tuple name: access,hw-id
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Unique ID for the entity used to bind to the hardware
		/// </summary>
		private int m_HWId;
		/// <summary>
		/// HWId is a key attribute, so setting it marks it dirty just like the other fields.
		/// </summary>
		[DataMember]
		public virtual int HWId
		{
            get{ return m_HWId; }
			set
			{ 
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "HWIdIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool HWId_IsDirty{get; private set;}
		#endregion

		#region UnusedEntityFlags
		
        /// <summary>
        /// UnusedEntityFlags attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access,unused-flags
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Next byte of flags, bit 0 used to set unit in viewer only mode 
		/// </summary>
		private byte m_UnusedEntityFlags;
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
            get{ return m_UnusedEntityFlags; }
			set
			{ 
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "UnusedEntityFlagsIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool UnusedEntityFlags_IsDirty{get; private set;}
		#endregion

		#region ConfigPadding
		
        /// <summary>
        /// ConfigPadding attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access,padding
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Reserved configuration bytes
		/// </summary>
		private byte[] m_ConfigPadding;
		/// <summary>
		/// Arrays compare element by element rather than by reference, so assigning a fresh copy
		/// with the same bytes stays clean.
		/// </summary>
		[DataMember]
		public virtual byte[] ConfigPadding
		{
            get{ return m_ConfigPadding; }
			set
			{ 
				// If either side is null the value counts as changed, even when both are null, so
				// assigning null twice still marks it dirty.
				if( (m_ConfigPadding == null) || (value == null) )
				{
					// Size of one of them is null, so can't be the same.
					ConfigPadding_IsDirty = true;
				}
				else
				{
					// Same size?
					if (m_ConfigPadding.Length == value.Length)
					{
						// Check each element
						for (int i=value.Length-1; i>=0; i--) // size-1,...,0
						{
							// Scans from the end, and the first differing byte is enough; e.g. old
							// {0,0,0} and new {0,0,1} differ at index 2 and stop there.
							if (m_ConfigPadding[i] != value[i])
							{
								// Found atleast one different element, need not check
								// any more.
								ConfigPadding_IsDirty = true;
								// Equal length and equal bytes never reach this line, so the flag
								// keeps its previous value.
								break;
							}
						}
					}
					else 
					{
						// Different sizes
						ConfigPadding_IsDirty = true;
					}
				}
				
				// Keeps the caller's array itself, not a copy, so later edits to that array bypass
				// the dirty check.
				m_ConfigPadding = value;
			}
		}
		/// <summary>
		/// Indicates if the attribute "ConfigPaddingIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool ConfigPadding_IsDirty{get; private set;}
		#endregion

		#region OfflineSyncState
		
        /// <summary>
        /// OfflineSyncState attribute
		/// 
		/// Key: None
		///
		/// Tuple name: am-access-sync,offline-sync-state
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: State of Offline syncrhonization
		/// </summary>
		private byte m_OfflineSyncState;
		[DataMember]
		public virtual byte OfflineSyncState
		{
            get{ return m_OfflineSyncState; }
			set
			{ 
				if (m_OfflineSyncState != value)
				{
					m_OfflineSyncState = value;
					OfflineSyncState_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "OfflineSyncStateIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool OfflineSyncState_IsDirty{get; private set;}
		#endregion

		#endregion Attribute Members

		#region Public Member Functions
        /// <summary>
		/// Indicates if this instance has any changed/dirty attributes.
		/// </summary>
		public override bool HasChanges 
		{
			// Any one dirty field makes the whole entity count as changed; a new field has to be
			// added here and in ResetState, or its edits are never sent.
			get { return this.IsValid_IsDirty || this.IsReadOnly_IsDirty || this.DisplayName_IsDirty || this.Notes_IsDirty || this.HWId_IsDirty || this.UnusedEntityFlags_IsDirty || this.ConfigPadding_IsDirty || this.OfflineSyncState_IsDirty; }
		}

		/// <summary>
		/// Only fields whose default differs from the type default are assigned; DisplayName, Notes
		/// and ConfigPadding stay null.
		/// </summary>
		public BaseAccessLevel() : base() 
		{
			#region Attribute Initial Values

            this.IsValid = BaseAccessLevel.IsValidDefaultValue;
            this.IsReadOnly = BaseAccessLevel.IsReadOnlyDefaultValue;
            this.HWId = BaseAccessLevel.HWIdDefaultValue;
            this.UnusedEntityFlags = BaseAccessLevel.UnusedEntityFlagsDefaultValue;
            this.OfflineSyncState = BaseAccessLevel.OfflineSyncStateDefaultValue;

			#endregion

			// Clears the flags the default assignments above just set, so a new entity starts with
			// HasChanges false.
			this.ResetState();
		}

		/// <summary>
		/// Call after a successful sync to mark the current values as the baseline.
		/// </summary>
		public override void ResetState() 
		{
            // Base first so its state is cleared too; ResetState is virtual and is also reached
            // from the base constructor path before these fields exist.
            base.ResetState();
		
            this.IsValid_IsDirty = false;
            this.IsReadOnly_IsDirty = false;
            this.DisplayName_IsDirty = false;
            this.Notes_IsDirty = false;
            this.HWId_IsDirty = false;
            this.UnusedEntityFlags_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.OfflineSyncState_IsDirty = false;
		}

		/// <summary>
		/// The entity-type enum is sent as a UInt16 code.
		/// </summary>
		public override UInt16 GetHWEntityType()
		{
			return (UInt16)EntityTypeEnum.AccessLevel;
		}

		#endregion
	} // BaseAccessLevel

	#endregion

	#region AccessLevel Declaration
	
	/// <summary>
	/// AccessLevel Entity
	/// </summary>
	[DataContract]
	[KnownType(typeof(AccessLevel))]
	public class AccessLevel : BaseAccessLevel, IHWUniversalEntity, IStandardEntity, ILabeledEntity 
	{
		/// <summary>
		/// Concrete type with no behaviour of its own; it exists so DataContract can name it as a
		/// known type.
		/// </summary>
		public AccessLevel() : base()
		{
		}
	} // AccessLevel
	#endregion
} // namespace Dralelin.Core
