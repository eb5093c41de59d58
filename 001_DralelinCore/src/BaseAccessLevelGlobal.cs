using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	#region BaseAccessLevelGlobal Declaration
	
	/// <summary>
	/// BaseAccessLevelGlobal Entity
	/// </summary>
	[DataContract]	
	public abstract class BaseAccessLevelGlobal : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity 
	{
		#region Default Values

        /// <summary>
        /// Static and shared: changing it alters the defaults for every later AccessLevelGlobal in
        /// the process.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        
        [DataMember]
        public static bool IsReadOnlyDefaultValue = false;
        
        [DataMember]
        public static int HWIdDefaultValue = -1;
        
        /// <summary>
        /// HWState starts at 1, unlike the other byte defaults, which start at 0.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;
        
        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        
        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;
        
        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;
        
        [DataMember]
        public static byte SyncStateDefaultValue = 0;
        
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
		/// Tuple name: access-global,is-valid
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: This flag is set by the unit to indicate if the entity has been configured correctly. If the flag is false, the unit will be in a disabled state
		/// </summary>
		private bool m_IsValid;
		/// <summary>
		/// Only a real change sets the dirty flag; equal writes are ignored.
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
            get{ return m_IsValid; }
			set
			{ 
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
		/// Tuple name: access-global,is-read-only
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
		/// Tuple name: access-global,display-name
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

		#region ModuleId
		
        /// <summary>
        /// ModuleId attribute
		/// 
		/// Key: Yes
		///
		/// Tuple name: access-global,module-id
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: The module to which this entity is assigned. Each entity, e.g. Door, Slot, must be assigned to a module. The entity then operates on that module.
		/// </summary>
		private Guid m_ModuleId;
		/// <summary>
		/// Guid compares by value; ModuleId is a key and has no default, so it stays Guid.Empty
		/// until set.
		/// </summary>
		[DataMember]
		public virtual Guid ModuleId
		{
            get{ return m_ModuleId; }
			set
			{ 
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "ModuleIdIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool ModuleId_IsDirty{get; private set;}
		#endregion

		#region HWId
		
        /// <summary>
        /// HWId attribute
		/// 
		/// Key: Yes
		///
		/// Tuple name: access-global,hw-id
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Reader HW ID pair that binds this entity to the hardware entity
		/// </summary>
		private int m_HWId;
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

		#region HWState
		
        /// <summary>
        /// HWState attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access-global,enabled
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: A flag to enable the configuration of the entity. Unconfigured entities shoud have this flag cleared.
		/// </summary>
		private byte m_HWState;
		[DataMember]
		public virtual byte HWState
		{
            get{ return m_HWState; }
			set
			{ 
				if (m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "HWStateIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool HWState_IsDirty{get; private set;}
		#endregion

		#region UnusedEntityFlags
		
        /// <summary>
        /// UnusedEntityFlags attribute
		/// 
		/// Key: None
		///
		/// Tuple name: access-global,unused-flags
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: There are 7 addtional bits reserved for future use. The intended use for bit 0 is to set the unit in viewer only mode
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
		/// Tuple name: access-global,padding
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Not used. Reserved space for future configuration
		/// </summary>
		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
            get{ return m_ConfigPadding; }
			set
			{ 
				// Null on either side always counts as a change, so resetting to null repeatedly
				// keeps the flag set.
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
							// One differing byte is enough; for equal length and equal bytes the
							// flag is left as it was.
							if (m_ConfigPadding[i] != value[i])
							{
								// Found atleast one different element, need not check
								// any more.
								ConfigPadding_IsDirty = true;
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
				
				// The array itself is kept, not copied.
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

		#region LastSyncVersion

        /// <summary>
        /// Stored as Int32 but exposed as UInt32; the cast keeps the bit pattern, e.g. 4294967295
        /// is stored as -1 and reads back as 4294967295.
        /// </summary>
        private int m_LastSyncVersion;        
        /// <summary>
        /// LastSyncVersion attribute
		/// 
		/// Key: None
		///
		/// Tuple name: am-access-global-sync,last-sync-version
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Unit's internal version number of the last version that was synchronized to the server
		/// </summary>
        [DataMember]
        public virtual UInt32 LastSyncVersion
		{
            // Unchecked cast: a stored -1 returns 4294967295.
            get { return (UInt32)m_LastSyncVersion; }
			set
			{ 
                // Compares in signed form, so the two properties share one value and one dirty
                // flag.
                if (m_LastSyncVersion != (Int32)value)
				{
                    m_LastSyncVersion = (Int32)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
        /// <summary>
        /// Property for the internal Int32 used to store the UInt32 attribute value.
        /// </summary>
        /// <remarks>
        /// <b>Note to developers: This method is for internal plumbing</b><br>
        /// It is usefull to access the internal integer representation (which is
        /// stored as two's complement format) <i>as is</i>.
        /// </remarks>
        public virtual Int32 LastSyncVersionAsSigned
        {
            // Raw signed view of the same bits; a negative value here is a large unsigned version.
            get { return m_LastSyncVersion; }
            set
            {
                // Writes through this setter mark LastSyncVersion dirty as well.
                if (m_LastSyncVersion != value)
                {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }        
		/// <summary>
		/// Indicates if the attribute "LastSyncVersionIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool LastSyncVersion_IsDirty{get; private set;}
		#endregion

		#region CurrentVersion

        /// <summary>
        /// Same signed storage as LastSyncVersion: 3000000000 is stored as -1294967296.
        /// </summary>
        private int m_CurrentVersion;        
        /// <summary>
        /// CurrentVersion attribute
		/// 
		/// Key: None
		///
		/// Tuple name: am-access-global-sync,current-version
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: Unit's internal version number of the current version
		/// </summary>
        [DataMember]
        public virtual UInt32 CurrentVersion
		{
            // Unchecked cast back to unsigned, keeping the bits.
            get { return (UInt32)m_CurrentVersion; }
			set
			{ 
                if (m_CurrentVersion != (Int32)value)
				{
                    m_CurrentVersion = (Int32)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
        /// <summary>
        /// Property for the internal Int32 used to store the UInt32 attribute value.
        /// </summary>
        /// <remarks>
        /// <b>Note to developers: This method is for internal plumbing</b><br>
        /// It is usefull to access the internal integer representation (which is
        /// stored as two's complement format) <i>as is</i>.
        /// </remarks>
        public virtual Int32 CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
            set
            {
                // Shares the dirty flag with CurrentVersion.
                if (m_CurrentVersion != value)
                {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }        
		/// <summary>
		/// Indicates if the attribute "CurrentVersionIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool CurrentVersion_IsDirty{get; private set;}
		#endregion

		#region SyncState
		
        /// <summary>
        /// SyncState attribute
		/// 
		/// Key: None
		///
		/// Tuple name: am-access-global-sync,sync-state
		///
		/// Version: 1.0.0
		///
		/// Support: 
		/// - Major rev: 0 - all versions
		/// Minor rev: 0.0 - all versions
		/// Modifier: N/A
		///
		/// Tuple description: The unit sets this value according to this table: 0 = Not defined, 1 = Synchronization Request Sent, 2 = Synchronization Request received by Unit Controller, 3 = Synchronization Access Accepted | Stored on Unit Controller, 4 = Acknowledge Sent, 5 = Synchronization End  Comments: 1.	The 'Synchronization Request Sent' state indicates that the software is expecting a 'Synchronization Access Accepted' object from the unit. 2.	Once the unit receives the Sync_AccessAccepted object from the API/AM, it will fill the entire object and send it through the communication channel to the host. 3.	Once the host software receives the 'Synchronization Access Accepted' object from the unit, it will fill out the unit version attribute with the same value used to fill the unit's internal version in the object, change the value of the state diagram to 'Synchronization Access Accepted | Stored on Unit Controller' and send it back to the unit. 4.	Once the unit receives the Sync_AccessAccepted object with the 'Synchronization Access Accepted | Stored on Unit Controller' state value, it will set the last version attribute to the value of the unit version attribute, and send an Acknowledge object, with its state diagram set to 'Acknowledge Sent', to the software. 5.	Once the host software receives the unit's Acknowledge object with the the 'Acknowledge Sent' state value, it will know that the entire synchronisation process has been completed and it can resume normal communication. 6.	The software in the API/AM must store and keep track of the synchronisation status of entire systems (e.g. from the perspective of the software in the API/AM, a unit that has not be synchronised yet will have this odject with the syncState attribute set to 'Not defined'). 
		/// </summary>
		private byte m_SyncState;
		/// <summary>
		/// Only the values 0 to 5 are described; the setter accepts any byte.
		/// </summary>
		[DataMember]
		public virtual byte SyncState
		{
            get{ return m_SyncState; }
			set
			{ 
				if (m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Indicates if the attribute "SyncStateIsDirty" attribute has been changed
		/// since the instance was created or last reset.
		/// </summary>
		[DataMember]		
		public virtual bool SyncState_IsDirty{get; private set;}
		#endregion

		#region OfflineSyncState
		
        /// <summary>
        /// OfflineSyncState attribute
		/// 
		/// Key: None
		///
		/// Tuple name: am-access-sync-global,offline-sync-state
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
			// Every dirty flag feeds this check; a new attribute must be added here and to
			// ResetState.
			get { return this.IsValid_IsDirty || this.IsReadOnly_IsDirty || this.DisplayName_IsDirty || this.ModuleId_IsDirty || this.HWId_IsDirty || this.HWState_IsDirty || this.UnusedEntityFlags_IsDirty || this.ConfigPadding_IsDirty || this.LastSyncVersion_IsDirty || this.CurrentVersion_IsDirty || this.SyncState_IsDirty || this.OfflineSyncState_IsDirty; }
		}

		/// <summary>
		/// ModuleId, DisplayName and ConfigPadding get no default here and stay empty or null.
		/// </summary>
		public BaseAccessLevelGlobal() : base() 
		{
			#region Attribute Initial Values

            this.IsValid = BaseAccessLevelGlobal.IsValidDefaultValue;
            this.IsReadOnly = BaseAccessLevelGlobal.IsReadOnlyDefaultValue;
            this.HWId = BaseAccessLevelGlobal.HWIdDefaultValue;
            this.HWState = BaseAccessLevelGlobal.HWStateDefaultValue;
            this.UnusedEntityFlags = BaseAccessLevelGlobal.UnusedEntityFlagsDefaultValue;
            // Goes through the UInt32 setter, so 0 is stored as signed 0.
            this.LastSyncVersion = BaseAccessLevelGlobal.LastSyncVersionDefaultValue;
            this.CurrentVersion = BaseAccessLevelGlobal.CurrentVersionDefaultValue;
            this.SyncState = BaseAccessLevelGlobal.SyncStateDefaultValue;
            this.OfflineSyncState = BaseAccessLevelGlobal.OfflineSyncStateDefaultValue;

			#endregion

			// Clears the flags set by the defaults above, so a new entity starts with no changes.
			this.ResetState();
		}

		public override void ResetState() 
		{
            // Base first, then every attribute flag; a flag missed here would keep reporting a
            // change after sync.
            base.ResetState();
		
            this.IsValid_IsDirty = false;
            this.IsReadOnly_IsDirty = false;
            this.DisplayName_IsDirty = false;
            this.ModuleId_IsDirty = false;
            this.HWId_IsDirty = false;
            this.HWState_IsDirty = false;
            this.UnusedEntityFlags_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.SyncState_IsDirty = false;
            this.OfflineSyncState_IsDirty = false;
		}

		/// <summary>
		/// Returns the global access-level type code as a UInt16, the same code the sync layer
		/// routes on.
		/// </summary>
		public override UInt16 GetHWEntityType()
		{
			return (UInt16)EntityTypeEnum.AccessLevelGlobal;
		}

		#endregion
	} // BaseAccessLevelGlobal
	#endregion
} // namespace Dralelin.Core
