namespace Dralelin.Core
{
    // Auto-generated from User Login (220 on 2020-08-19 09:13:40Z).

    using System;
    using System.Data.Common;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Base record for a user login. Each property setter raises its own _IsDirty flag only when
    /// the stored value actually changes. ResetState clears every flag, so HasChanges reports only
    /// edits made since the last load or save.
    /// </summary>
    [DataContract]
    public abstract class BaseUserLogin : BaseEntity, IAccessLevelGroupAssignedEntity, IUserAssignedEntity
    {
#region Constructors
        /// <summary>
        /// The defaults are assigned through the property setters, which sets their dirty flags.
        /// ResetState at the end clears them again, so a new instance starts with HasChanges false.
        /// </summary>
        public BaseUserLogin()
        {
            
            IsValid = IsValidDefaultValue;
            SystemRole = SystemRoleDefaultValue;
            AllowWebAccess = AllowWebAccessDefaultValue;
            AllowSDKAccess = AllowSDKAccessDefaultValue;
            AllowPCSoftwareAccess = AllowPCSoftwareAccessDefaultValue;
            
            // ActivationDateDefaultValue is a static field, so it is evaluated once per process.
            // Unless it has been assigned another value, today's date is used for each new login.
            ActivationDate = ActivationDateDefaultValue == s_ActivationDateInitialDefault ? DateTime.Now.Date : ActivationDateDefaultValue;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            UnusedOptions = UnusedOptionsDefaultValue;
            OfflineSyncState = OfflineSyncStateDefaultValue;
            LockDownActivation = LockDownActivationDefaultValue;
            LockDownDeactivation = LockDownDeactivationDefaultValue;
            LockDownOverride = LockDownOverrideDefaultValue;
            LockDownAreaAcknowledge = LockDownAreaAcknowledgeDefaultValue;
            UseCounter = UseCounterDefaultValue;
            
            
            
            
            
            
            // This call must stay last. Moving it above the default assignments would leave those
            // fields marked dirty on every new instance.
            ResetState();
        
        }
        
        /// <summary>
        /// Clears the base state first, then every per-field flag. A field added to this class
        /// needs its flag cleared here, or HasChanges stays true after a save.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

			IsValid_IsDirty = false; 
			Notes_IsDirty = false; 
			UserId_IsDirty = false; 
			SystemRole_IsDirty = false; 
			AccessLevelGroupId_IsDirty = false; 
			AllowWebAccess_IsDirty = false; 
			AllowSDKAccess_IsDirty = false; 
			AllowPCSoftwareAccess_IsDirty = false; 
			UserName_IsDirty = false; 
			Password_IsDirty = false; 
			PasswordHint_IsDirty = false; 
			ActivationDate_IsDirty = false; 
			ExpirationDate_IsDirty = false; 
			LastViewedWebPage_IsDirty = false; 
			UnusedEntityFlags_IsDirty = false; 
			UnusedOptions_IsDirty = false; 
			ConfigPadding_IsDirty = false; 
			OfflineSyncState_IsDirty = false; 
			LockDownActivation_IsDirty = false; 
			LockDownDeactivation_IsDirty = false; 
			LockDownOverride_IsDirty = false; 
			LockDownAreaAcknowledge_IsDirty = false; 
			UseCounter_IsDirty = false; 
        
        }
        
        /// <summary>
        /// Returns the login entity type code, which the hardware layer uses to tell record kinds
        /// apart.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            return (ushort)EntityTypeEnum.UserLogin;
        }
#endregion

#region Fields, Properties, and Indexers

        /// <summary>
        /// Default field value is true.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        private bool m_IsValid;

        /// <summary>
        /// Is_Valid (Field ID 24990)
        /// </summary>
        [DataMember]
        public virtual bool IsValid
        {
            get { return m_IsValid; }
            set {
                // Assigning the same value leaves the flag unchanged, so re-applying loaded data
                // does not create a spurious change.
                if(m_IsValid != value) {
                    m_IsValid = value;
                    IsValid_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool IsValid_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private string m_Notes;

        /// <summary>
        /// Notes (Field ID 1185)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual string Notes
        {
            get { return m_Notes; }
            set {
                // String comparison with != is by value, so an equal string from another source
                // does not mark the field dirty.
                if(m_Notes != value) {
                    m_Notes = value;
                    Notes_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool Notes_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private Guid? m_UserId;

        /// <summary>
        /// User_Gu_Id (Field ID 1283)
        /// Foreign Key to User [user_Gu_Id] ON DELETE Cascade
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual Guid? UserId
        {
            get { return m_UserId; }
            set {
                // Nullable comparison treats null to null as equal and null to a value as a
                // change.
                if(m_UserId != value) {
                    m_UserId = value;
                    UserId_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool UserId_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is 2.
        /// </summary>
        [DataMember]
        public static int SystemRoleDefaultValue = 2;
        private int m_SystemRole;

        /// <summary>
        /// System_Role (Field ID 24993)
        /// </summary>
        [DataMember]
        public virtual int SystemRole
        {
            get { return m_SystemRole; }
            set {
                if(m_SystemRole != value) {
                    m_SystemRole = value;
                    SystemRole_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool SystemRole_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private Guid? m_AccessLevelGroupId;

        /// <summary>
        /// Access_Level_Group_Gu_Id (Field ID 24994)
        /// Foreign Key to Access_Level_Group [acc_Lvl_Group_Gu_Id] ON DELETE Cascade
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual Guid? AccessLevelGroupId
        {
            get { return m_AccessLevelGroupId; }
            set {
                if(m_AccessLevelGroupId != value) {
                    m_AccessLevelGroupId = value;
                    AccessLevelGroupId_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool AccessLevelGroupId_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is true.
        /// </summary>
        [DataMember]
        public static bool AllowWebAccessDefaultValue = true;
        private bool m_AllowWebAccess;

        /// <summary>
        /// Allow_Web_Access_Is (Field ID 24995)
        /// </summary>
        [DataMember]
        public virtual bool AllowWebAccess
        {
            get { return m_AllowWebAccess; }
            set {
                if(m_AllowWebAccess != value) {
                    m_AllowWebAccess = value;
                    AllowWebAccess_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool AllowWebAccess_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is false.
        /// </summary>
        [DataMember]
        public static bool AllowSDKAccessDefaultValue = false;
        private bool m_AllowSDKAccess;

        /// <summary>
        /// Allow_SDK_Access_Is (Field ID 27900)
        /// </summary>
        [DataMember]
        public virtual bool AllowSDKAccess
        {
            get { return m_AllowSDKAccess; }
            set {
                if(m_AllowSDKAccess != value) {
                    m_AllowSDKAccess = value;
                    AllowSDKAccess_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool AllowSDKAccess_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is true.
        /// </summary>
        [DataMember]
        public static bool AllowPCSoftwareAccessDefaultValue = true;
        private bool m_AllowPCSoftwareAccess;

        /// <summary>
        /// Allow_PC_Software_Access_Is (Field ID 24991)
        /// </summary>
        [DataMember]
        public virtual bool AllowPCSoftwareAccess
        {
            get { return m_AllowPCSoftwareAccess; }
            set {
                if(m_AllowPCSoftwareAccess != value) {
                    m_AllowPCSoftwareAccess = value;
                    AllowPCSoftwareAccess_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool AllowPCSoftwareAccess_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private string m_UserName;

        /// <summary>
        /// User_Name (Field ID 1275)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual string UserName
        {
            get { return m_UserName; }
            set {
                if(m_UserName != value) {
                    m_UserName = value;
                    UserName_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool UserName_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private byte[] m_Password;

        /// <summary>
        /// Password (Field ID 24996)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual byte[] Password
        {
            get { return m_Password; }
            set {
                // Array contents are compared, not references. If either side is null the field is
                // always marked dirty, including null replaced by null. Two arrays of the same
                // length with equal bytes leave the flag as it was.
                if(m_Password == null || value == null) {
                    Password_IsDirty = true;
                }
                else if (m_Password.Length == value.Length) {
                    // Scans from the end and stops at the first differing byte. For example,
                    // {1,2,3} replaced by {1,2,4} differs at index 2 and marks the field dirty
                    // right away.
                    for(int i = value.Length - 1; i >= 0; i--) {
                        if(m_Password[i] != value[i]) {
                            Password_IsDirty = true;
                            break;
                        }
                    }
                }
                else {
                    Password_IsDirty = true;
                }

                // The new array reference is stored whether or not it counted as a change. The
                // caller's array is kept without a copy, so editing it afterwards changes this
                // record's value without setting the flag.
                m_Password = value;
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool Password_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private string m_PasswordHint;

        /// <summary>
        /// Password_Hint (Field ID 24997)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual string PasswordHint
        {
            get { return m_PasswordHint; }
            set {
                if(m_PasswordHint != value) {
                    m_PasswordHint = value;
                    PasswordHint_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool PasswordHint_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is DateTime.Now.Date.
        /// </summary>
        [DataMember]
        public static DateTime ActivationDateDefaultValue = DateTime.Now.Date;
        private static readonly DateTime s_ActivationDateInitialDefault = ActivationDateDefaultValue;
        private DateTime m_ActivationDate;

        /// <summary>
        /// Activation_Date (Field ID 24998)
        /// </summary>
        [DataMember]
        public virtual DateTime ActivationDate
        {
            get 
			{
                return m_ActivationDate;
            }
            set {
                if(m_ActivationDate != value) {
                    m_ActivationDate = value;
                    ActivationDate_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool ActivationDate_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private DateTime? m_ExpirationDate;

        /// <summary>
        /// Expiration_Date (Field ID 24999)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual DateTime? ExpirationDate
        {
            get 
			{
                return m_ExpirationDate;
            }
            set {
                if(m_ExpirationDate != value) {
                    m_ExpirationDate = value;
                    ExpirationDate_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool ExpirationDate_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private byte? m_LastViewedWebPage;

        /// <summary>
        /// Last_Viewed_Web_Page (Field ID 25001)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual byte? LastViewedWebPage
        {
            get { return m_LastViewedWebPage; }
            set {
                if(m_LastViewedWebPage != value) {
                    m_LastViewedWebPage = value;
                    LastViewedWebPage_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LastViewedWebPage_IsDirty { get; private set; }
                
        /// <summary>
        /// Default value is 0
        /// </summary>
        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        private byte m_UnusedEntityFlags;

        /// <summary>
        /// Unused_Entity_Flags (Field ID 25005)
        /// </summary>
        [DataMember]
        public virtual byte UnusedEntityFlags
        {
            get { return m_UnusedEntityFlags; }
            set {
                if(m_UnusedEntityFlags != value) {
                    m_UnusedEntityFlags = value;
                    UnusedEntityFlags_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is 0.
        /// </summary>
        [DataMember]
        public static byte UnusedOptionsDefaultValue = 0;
        private byte m_UnusedOptions;

        /// <summary>
        /// Unused_Options (Field ID 25006)
        /// </summary>
        [DataMember]
        public virtual byte UnusedOptions
        {
            get { return m_UnusedOptions; }
            set {
                if(m_UnusedOptions != value) {
                    m_UnusedOptions = value;
                    UnusedOptions_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool UnusedOptions_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private byte[] m_ConfigPadding;

        /// <summary>
        /// Config_Padding (Field ID 25004)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual byte[] ConfigPadding
        {
            get { return m_ConfigPadding; }
            set {
                // Uses the same content comparison as Password. Null on either side always counts
                // as a change, including null to null.
                if(m_ConfigPadding == null || value == null) {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length) {
                    for(int i = value.Length - 1; i >= 0; i--) {
                        if(m_ConfigPadding[i] != value[i]) {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else {
                    ConfigPadding_IsDirty = true;
                }

                // The reference is kept as given, so later changes to the caller's array are not
                // tracked.
                m_ConfigPadding = value;
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }
                
        /// <summary>
        /// Default value is 0
        /// </summary>
        [DataMember]
        public static byte OfflineSyncStateDefaultValue = 0;
        private byte m_OfflineSyncState;

        /// <summary>
        /// Offline_Sync_State (Field ID 26636)
        /// </summary>
        [DataMember]
        public virtual byte OfflineSyncState
        {
            get { return m_OfflineSyncState; }
            set {
                if(m_OfflineSyncState != value) {
                    m_OfflineSyncState = value;
                    OfflineSyncState_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool OfflineSyncState_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is false.
        /// </summary>
        [DataMember]
        public static bool LockDownActivationDefaultValue = false;
        private bool m_LockDownActivation;

        /// <summary>
        /// Lock_Down_Activation_Is (Field ID 1452)
        /// </summary>
        [DataMember]
        public virtual bool LockDownActivation
        {
            get { return m_LockDownActivation; }
            set {
                if(m_LockDownActivation != value) {
                    m_LockDownActivation = value;
                    LockDownActivation_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LockDownActivation_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is false.
        /// </summary>
        [DataMember]
        public static bool LockDownDeactivationDefaultValue = false;
        private bool m_LockDownDeactivation;

        /// <summary>
        /// Lock_Down_Deactivation_Is (Field ID 1453)
        /// </summary>
        [DataMember]
        public virtual bool LockDownDeactivation
        {
            get { return m_LockDownDeactivation; }
            set {
                if(m_LockDownDeactivation != value) {
                    m_LockDownDeactivation = value;
                    LockDownDeactivation_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LockDownDeactivation_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is false.
        /// </summary>
        [DataMember]
        public static bool LockDownOverrideDefaultValue = false;
        private bool m_LockDownOverride;

        /// <summary>
        /// Lock_Down_Override_Is (Field ID 1454)
        /// </summary>
        [DataMember]
        public virtual bool LockDownOverride
        {
            get { return m_LockDownOverride; }
            set {
                if(m_LockDownOverride != value) {
                    m_LockDownOverride = value;
                    LockDownOverride_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LockDownOverride_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is false.
        /// </summary>
        [DataMember]
        public static bool LockDownAreaAcknowledgeDefaultValue = false;
        private bool m_LockDownAreaAcknowledge;

        /// <summary>
        /// Lock_Down_Area_Acknowledge_Is (Field ID 1455)
        /// </summary>
        [DataMember]
        public virtual bool LockDownAreaAcknowledge
        {
            get { return m_LockDownAreaAcknowledge; }
            set {
                if(m_LockDownAreaAcknowledge != value) {
                    m_LockDownAreaAcknowledge = value;
                    LockDownAreaAcknowledge_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LockDownAreaAcknowledge_IsDirty { get; private set; }
                
        /// <summary>
        /// Default field value is false.
        /// </summary>
        [DataMember]
        public static bool UseCounterDefaultValue = false;
        private bool m_UseCounter;

        /// <summary>
        /// Use_Counter (Field ID 36836)
        /// </summary>
        [DataMember]
        public virtual bool UseCounter
        {
            get { return m_UseCounter; }
            set {
                if(m_UseCounter != value) {
                    m_UseCounter = value;
                    UseCounter_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool UseCounter_IsDirty { get; private set; }
                        
        /// <summary>
        /// Indicates whether an instance of the entity has changes that need to be saved.
        /// </summary>
        public override bool HasChanges {
            // This must list every _IsDirty flag in the class. A flag left out here is never saved
            // on its own.
            get {
                return IsValid_IsDirty
					|| Notes_IsDirty
					|| UserId_IsDirty
					|| SystemRole_IsDirty
					|| AccessLevelGroupId_IsDirty
					|| AllowWebAccess_IsDirty
					|| AllowSDKAccess_IsDirty
					|| AllowPCSoftwareAccess_IsDirty
					|| UserName_IsDirty
					|| Password_IsDirty
					|| PasswordHint_IsDirty
					|| ActivationDate_IsDirty
					|| ExpirationDate_IsDirty
					|| LastViewedWebPage_IsDirty
					|| UnusedEntityFlags_IsDirty
					|| UnusedOptions_IsDirty
					|| ConfigPadding_IsDirty
					|| OfflineSyncState_IsDirty
					|| LockDownActivation_IsDirty
					|| LockDownDeactivation_IsDirty
					|| LockDownOverride_IsDirty
					|| LockDownAreaAcknowledge_IsDirty
					|| UseCounter_IsDirty;
			}
		}
#endregion
    }
}
