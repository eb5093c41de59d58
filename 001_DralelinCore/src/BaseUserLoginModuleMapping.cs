namespace Dralelin.Core
{
    // Auto-generated from User Login Module Mapping (348 on 2020-06-03 09:33:51Z).

    using System;
    using System.Data.Common;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Maps a user login to a hardware module. The version fields are stored as signed ints but
    /// exposed as uint.
    /// </summary>
    [DataContract]
    public abstract class BaseUserLoginModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
    {
#region Constructors
        /// <summary>
        /// Defaults go through the setters, and ResetState then clears the resulting dirty flags.
        /// That is why ResetState must come last.
        /// </summary>
        public BaseUserLoginModuleMapping()
        {
            
            HWState = HWStateDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;
            ResetState();
        
        }
        
        /// <summary>
        /// Every flag, including the one shared by the signed and unsigned version properties, must
        /// be cleared here for HasChanges to read false after a save.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

			ModuleId_IsDirty = false; 
			EntityId_IsDirty = false; 
			HWId_IsDirty = false; 
			HWState_IsDirty = false; 
			LastSyncVersion_IsDirty = false; 
			CurrentVersion_IsDirty = false; 
			SyncState_IsDirty = false; 
        
        }
#endregion

#region Fields, Properties, and Indexers

        /// <summary>
        /// Field ID: 32495
        /// </summary>
        private System.Guid m_ModuleId;

        /// <summary>
        /// Module_Gu_Id (Field ID 32495)
        /// | Foreign Key to Module [module_Gu_Id] ON DELETE CASCADE |
        /// </summary>
        [DataMember]
        public virtual System.Guid ModuleId
        {
            get { return m_ModuleId; }
            set
            {
                if(m_ModuleId != value) {
                    m_ModuleId = value;
                    ModuleId_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }
        
        /// <summary>
        /// Field ID: 1280
        /// </summary>
        private System.Nullable<System.Guid> m_EntityId;

        /// <summary>
        /// User_Login_Gu_Id (Field ID 1280)
        /// | Foreign Key to User_Login [user_Lgn_Gu_Id] ON DELETE CASCADE |
        /// </summary>
        [DataMember]
        public virtual System.Nullable<System.Guid> EntityId
        {
            get { return m_EntityId; }
            set
            {
                if(m_EntityId != value) {
                    m_EntityId = value;
                    EntityId_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }
        
        /// <summary>
        /// Field ID: 32502
        /// </summary>
        private int m_HWId;

        /// <summary>
        /// HW_Id (Field ID 32502)
        /// | Part of index IDX_TD_USER_LOGIN_MODULE__USER_LOGIN_GU_ID_MODULE_GU_ID|
        /// </summary>
        [DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
            set
            {
                if(m_HWId != value) {
                    m_HWId = value;
                    HWId_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }
        
        /// <summary>
        /// Field ID: 32500
        /// </summary>
        private byte m_HWState;

        /// <summary>
        /// HW_State (Field ID 32500)
        /// </summary>
        [DataMember]
        public virtual byte HWState
        {
            get { return m_HWState; }
            set
            {
                if(m_HWState != value) {
                    m_HWState = value;
                    HWState_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }
        /// <summary>
        /// HWState starts at 1, not 0, for new mappings.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        /// <summary>
        /// Field ID: 32499
        /// </summary>
        private int m_LastSyncVersion;

        /// <summary>
        /// Last_Sync_Time_Stamp (Field ID 32499)
        /// </summary>
        [DataMember]
        public virtual uint LastSyncVersion
        {
            // The stored int is cast without checking, so bits are preserved. For example, a
            // stored -1 reads as 4294967295, and uint.MaxValue written here is stored as -1.
            get { return (uint)m_LastSyncVersion; }
            set
            {
                // Compares in the signed domain, so this setter and LastSyncVersionAsSigned share
                // one field and one dirty flag.
                if(m_LastSyncVersion != (int)value) {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Routines that interact directly with the database must use this property instead of LastSyncVersion.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            // Gives the raw signed value for database columns, which hold int. Values of
            // 2147483648 or more appear negative here.
            get { return m_LastSyncVersion; }
            set
            {
                if(m_LastSyncVersion != value) {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }
        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>
        /// Field ID: 32501
        /// </summary>
        private int m_CurrentVersion;

        /// <summary>
        /// Current_Version (Field ID 32501)
        /// </summary>
        [DataMember]
        public virtual uint CurrentVersion
        {
            // Same reinterpretation as LastSyncVersion. For example, 3000000000 is stored as
            // -1294967296.
            get { return (uint)m_CurrentVersion; }
            set
            {
                if(m_CurrentVersion != (int)value) {
                    m_CurrentVersion = (int)value;
                    CurrentVersion_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Routines that interact directly with the database must use this property instead of CurrentVersion.
        /// </summary>
        public virtual int CurrentVersionAsSigned
        {
            // Raw signed view of CurrentVersion for database access. It shares the same field and
            // dirty flag.
            get { return m_CurrentVersion; }
            set
            {
                if(m_CurrentVersion != value) {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }
        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        /// <summary>
        /// Field ID: 32503
        /// </summary>
        private byte m_SyncState;

        /// <summary>
        /// Sync_State (Field ID 32503)
        /// </summary>
        [DataMember]
        public virtual byte SyncState
        {
            get { return m_SyncState; }
            set
            {
                if(m_SyncState != value) {
                    m_SyncState = value;
                    SyncState_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }
        [DataMember]
        public static byte SyncStateDefaultValue = 0;
		
        /// <summary>
        /// Indicates whether an instance of the entity has changes that need to be saved.
        /// </summary>
        public override bool HasChanges {
            get {
				// Each field's flag must appear here. The two version properties each contribute
				// through their single shared flag.
				return ModuleId_IsDirty
					|| EntityId_IsDirty
					|| HWId_IsDirty
					|| HWState_IsDirty
					|| LastSyncVersion_IsDirty
					|| CurrentVersion_IsDirty
					|| SyncState_IsDirty
					;
			}
        }
#endregion
    }
}
