/*
 * Holds email-sending settings as a serializable entity in which every stored value sits behind a
 * property that raises a matching _IsDirty flag only when the new value differs from the current
 * one. HasChanges folds all those flags into one answer. ResetState calls the base reset and then
 * clears them. The constructor writes the public static default values through the same setters
 * and then calls ResetState, so a fresh instance holds its defaults and reports no changes.
 * Unsigned version numbers are kept in signed int fields and exposed both ways, with one dirty
 * flag per pair.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// Derived types inherit change tracking for every setting; the flags belong to each instance,
	/// while the ...DefaultValue fields are static and shared by all instances.
	/// </summary>
	[DataContract]
	public abstract class BaseEmailSettings : BaseEntity, IHWBoundEntity, IModuleId 
	{		
        /// <summary>
        /// The ...DefaultValue fields are read only by the constructor, so changing one affects
        /// instances created afterwards and leaves existing ones as they are. Settings with no
        /// default here (display name, sender, server, user, password, module id and padding) start
        /// as null or Guid.Empty.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        [DataMember]
        public static Int32 HWIdDefaultValue = 0;
        [DataMember]
        public static Byte HWStateDefaultValue = 1;
        [DataMember]
        public static UInt32 LastSyncVersionDefaultValue = 0;
        [DataMember]
        public static UInt32 CurrentVersionDefaultValue = 0;
        [DataMember]
        public static Byte UnusedEntityFlagsDefaultValue = 0;
        [DataMember]
        public static bool isAuthentificationMandatoryDefaultValue = false;
        [DataMember]
        public static Byte SmtpAuthentificationDefaultValue = 0;
        [DataMember]
        public static Int32 SMTP_PortDefaultValue = 25;
        [DataMember]
        public static Byte SyncStateDefaultValue = 0;


        /// <summary>
        /// The setter compares with !=, which is string value equality, so assigning an equal
        /// string leaves the flag untouched.
        /// </summary>
        private string m_DisplayName;
        [DataMember]
        public virtual  string DisplayName
        {
            get
            {
                return m_DisplayName;
            }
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
        /// Once true, the flag stays true until ResetState, even if the value is later set back:
        /// changing DisplayName from null to "a" and then back to null leaves it true. The private
        /// setter means only this class can raise or clear it.
        /// </summary>
        [DataMember]
        public virtual bool DisplayName_IsDirty
        {
            get;
            private set;
        }

        private bool m_IsValid;
        [DataMember]
        public virtual  bool IsValid
        {
            get
            {
                return m_IsValid;
            }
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
        public virtual bool IsValid_IsDirty
        {
            get;
            private set;
        }

        private int m_HWId;
        [DataMember]
        public virtual  Int32 HWId
        {
            get
            {
                return m_HWId;
            }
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
        public virtual bool HWId_IsDirty
        {
            get;
            private set;
        }

        private byte m_HWState;
        [DataMember]
        public virtual  Byte HWState
        {
            get
            {
                return m_HWState;
            }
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
        public virtual bool HWState_IsDirty
        {
            get;
            private set;
        }

        private System.Guid m_ModuleId;
        [DataMember]
        public virtual  Guid ModuleId
        {
            get
            {
                return m_ModuleId;
            }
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
        public virtual bool ModuleId_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Stored as int so the unsigned and signed views share one field. In an unchecked context
        /// the (int) cast keeps the bits, so 4294967295 is stored as -1 and reads back as
        /// 4294967295 through LastSyncVersion but as -1 through LastSyncVersionAsSigned.
        /// </summary>
        private int m_LastSyncVersion;
        [DataMember]
        public virtual  UInt32 LastSyncVersion
        {
            get
            {
                return (UInt32)m_LastSyncVersion;
            }
            set
            {
                if (m_LastSyncVersion != (int)value)
                {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Signed view of the same field, with no [DataMember], so only the unsigned form belongs
        /// to the data contract; writes here raise the same LastSyncVersion_IsDirty flag.
        /// </summary>
        public virtual Int32 LastSyncVersionAsSigned
        {
            get
            {
                return m_LastSyncVersion;
            }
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
        public virtual bool LastSyncVersion_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Same two-view layout as LastSyncVersion; the constructor writes 0, which equals the
        /// field's initial value, so no flag is raised before ResetState in any case.
        /// </summary>
        private int m_CurrentVersion;
        [DataMember]
        public virtual  UInt32 CurrentVersion
        {
            get
            {
                return (UInt32)m_CurrentVersion;
            }
            set
            {
                if (m_CurrentVersion != (int)value)
                {
                    m_CurrentVersion = (int)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        public virtual Int32 CurrentVersionAsSigned
        {
            get
            {
                return m_CurrentVersion;
            }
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
        public virtual bool CurrentVersion_IsDirty
        {
            get;
            private set;
        }

        private byte m_UnusedEntityFlags;
        [DataMember]
        public virtual  Byte UnusedEntityFlags
        {
            get
            {
                return m_UnusedEntityFlags;
            }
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
        public virtual bool UnusedEntityFlags_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Byte arrays are compared by content rather than by reference, since != on arrays would
        /// only compare references.
        /// </summary>
        private byte[] m_ConfigPadding;
        [DataMember]
        public virtual byte[] ConfigPadding
        {
			get
			{
				return m_ConfigPadding;
			}
			set
			{
				// If either side is null the flag is set without any comparison, so assigning null
				// over null still counts as a change.
				if (m_ConfigPadding == null || value == null)
				{
					ConfigPadding_IsDirty = true;
				}
				else
				{
                    // With equal lengths the scan runs from the last index down and flags on the
                    // first differing byte; for example, {1,2,3} replaced by {1,9,3} stops at
                    // index 1. Different lengths always flag.
                    if (m_ConfigPadding.Length == value.Length)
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
                    else
                    {
                        ConfigPadding_IsDirty = true;
                    }
				}
                // The reference is stored as given, so later in-place edits to the caller's array
                // change this value without setting the flag.
                m_ConfigPadding = value;
			}

        }

        [DataMember]
        public virtual bool ConfigPadding_IsDirty
        {
            get;
            private set;
        }

        private string m_EmailSendAs;
        [DataMember]
        public virtual  string EmailSendAs
        {
            get
            {
                return m_EmailSendAs;
            }
            set
            {
                if (m_EmailSendAs != value)
                {
                    m_EmailSendAs = value;
                    EmailSendAs_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool EmailSendAs_IsDirty
        {
            get;
            private set;
        }

        private bool m_isAuthentificationMandatory;
        [DataMember]
        public virtual  bool isAuthentificationMandatory
        {
            get
            {
                return m_isAuthentificationMandatory;
            }
            set
            {
                if (m_isAuthentificationMandatory != value)
                {
                    m_isAuthentificationMandatory = value;
                    isAuthentificationMandatory_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool isAuthentificationMandatory_IsDirty
        {
            get;
            private set;
        }

        private byte m_SmtpAuthentification;
        [DataMember]
        public virtual  Byte SmtpAuthentification
        {
            get
            {
                return m_SmtpAuthentification;
            }
            set
            {
                if (m_SmtpAuthentification != value)
                {
                    m_SmtpAuthentification = value;
                    SmtpAuthentification_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SmtpAuthentification_IsDirty
        {
            get;
            private set;
        }

        private string m_SMTP_Server;
        [DataMember]
        public virtual  string SMTP_Server
        {
            get
            {
                return m_SMTP_Server;
            }
            set
            {
                if (m_SMTP_Server != value)
                {
                    m_SMTP_Server = value;
                    SMTP_Server_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SMTP_Server_IsDirty
        {
            get;
            private set;
        }

        private string m_SMTP_User;
        [DataMember]
        public virtual  string SMTP_User
        {
            get
            {
                return m_SMTP_User;
            }
            set
            {
                if (m_SMTP_User != value)
                {
                    m_SMTP_User = value;
                    SMTP_User_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SMTP_User_IsDirty
        {
            get;
            private set;
        }

        private byte[] m_SMTP_Password;
        [DataMember]
        public virtual byte[] SMTP_Password
        {
			get
			{
				return m_SMTP_Password;
			}
			set
			{
				// Same content comparison as ConfigPadding: null on either side flags, and
				// otherwise a length mismatch or any differing byte flags.
				if (m_SMTP_Password == null || value == null)
				{
					SMTP_Password_IsDirty = true;
				}
				else
				{
                    if (m_SMTP_Password.Length == value.Length)
                    {
                        for (int i = value.Length - 1; i >= 0; i--)
						{
                            if (m_SMTP_Password[i] != value[i])
							{
                                SMTP_Password_IsDirty = true;
								break;
							}
						}
					}
                    else
                    {
                        SMTP_Password_IsDirty = true;
                    }
				}
                // The caller's array is kept by reference, as with ConfigPadding.
                m_SMTP_Password = value;
			}

        }

        [DataMember]
        public virtual bool SMTP_Password_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// != on Int32? treats null as unequal to any number, so setting null over 25 flags a
        /// change, while null over null does not.
        /// </summary>
        private Int32? m_SMTP_Port;
        [DataMember]
        public virtual  Int32? SMTP_Port
        {
            get
            {
                return m_SMTP_Port;
            }
            set
            {
                if (m_SMTP_Port != value)
                {
                    m_SMTP_Port = value;
                    SMTP_Port_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SMTP_Port_IsDirty
        {
            get;
            private set;
        }

        private byte m_SyncState;
        [DataMember]
        public virtual  Byte SyncState
        {
            get
            {
                return m_SyncState;
            }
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
        public virtual bool SyncState_IsDirty
        {
            get;
            private set;
        }



		/// <summary>
		/// Only the flags declared in this class are ORed, and evaluation stops at the first true
		/// one.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return DisplayName_IsDirty
                    || IsValid_IsDirty
                    || HWId_IsDirty
                    || HWState_IsDirty
                    || ModuleId_IsDirty
                    || LastSyncVersion_IsDirty
                    || CurrentVersion_IsDirty
                    || UnusedEntityFlags_IsDirty
                    || ConfigPadding_IsDirty
                    || EmailSendAs_IsDirty
                    || isAuthentificationMandatory_IsDirty
                    || SmtpAuthentification_IsDirty
                    || SMTP_Server_IsDirty
                    || SMTP_User_IsDirty
                    || SMTP_Password_IsDirty
                    || SMTP_Port_IsDirty
                    || SyncState_IsDirty;
			}
		}


        /// <summary>
        /// Each default goes through its setter, which raises a flag whenever the default differs
        /// from the field's initial value; for example, HWState goes from 0 to 1 and IsValid from
        /// false to true. The ResetState call at the end clears those flags, and without it a new
        /// instance would report HasChanges.
        /// </summary>
        public BaseEmailSettings()
		{
            this.IsValid = IsValidDefaultValue;
            this.HWId = HWIdDefaultValue;
            this.HWState = HWStateDefaultValue;
            this.LastSyncVersion = LastSyncVersionDefaultValue;
            this.CurrentVersion = CurrentVersionDefaultValue;
            this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            this.isAuthentificationMandatory = isAuthentificationMandatoryDefaultValue;
            this.SmtpAuthentification = SmtpAuthentificationDefaultValue;
            this.SMTP_Port = SMTP_PortDefaultValue;
            this.SyncState = SyncStateDefaultValue;

            this.ResetState();
		}



        /// <summary>
        /// Clears only the flags and keeps the property values. The base reset runs first, then one
        /// chained assignment sets every flag in this class to false.
        /// </summary>
        public override void ResetState()
		{
            base.ResetState();

            this.DisplayName_IsDirty =
            this.IsValid_IsDirty =
            this.HWId_IsDirty =
            this.HWState_IsDirty =
            this.ModuleId_IsDirty =
            this.LastSyncVersion_IsDirty =
            this.CurrentVersion_IsDirty =
            this.UnusedEntityFlags_IsDirty =
            this.ConfigPadding_IsDirty =
            this.EmailSendAs_IsDirty =
            this.isAuthentificationMandatory_IsDirty =
            this.SmtpAuthentification_IsDirty =
            this.SMTP_Server_IsDirty =
            this.SMTP_User_IsDirty =
            this.SMTP_Password_IsDirty =
            this.SMTP_Port_IsDirty =
            this.SyncState_IsDirty = false;
		}


		/// <summary>
		/// Returns the same fixed value for every instance, whatever its state.
		/// </summary>
		public override UInt16 GetHWEntityType()
		{
            return 70;
		}


	}
}
