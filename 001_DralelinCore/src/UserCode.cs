/*
 * Defines a user code record whose properties each track their own change. Every setter stores the
 * new value and raises that property's dirty flag only when the value differs. HasChanges reports
 * whether any flag is up, and ResetState lowers them all. The constructor applies the static
 * defaults through the setters and then calls ResetState, so a new object starts with defaults in
 * place and no pending changes. GetHWEntityType tags the record with the User entity type, and
 * UserCode is the concrete type that gets built and serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseUserCode : BaseEntity, IStandardEntity, IUserAssignedEntity, ILabeledEntity
    {
        /// <summary>
        /// The static defaults are public and writable and are read only by the constructor, so
        /// changing one affects only objects built after the change, never existing ones.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;

        [DataMember]
        public virtual bool IsValid
        {
            get { return m_IsValid; }
            // A flag, once raised, stays raised even if the property is later set back to its
            // earlier value, because only ResetState lowers it. For example, false to true and
            // back to false leaves IsValid_IsDirty true.
            set { if (m_IsValid != value) { m_IsValid = value; IsValid_IsDirty = true; } }
        }
        private bool m_IsValid;
        /// <summary>
        /// Each dirty flag is a data member, so it is serialized along with the value it tracks,
        /// while its private setter keeps ordinary callers from changing it outside the property
        /// setters and ResetState.
        /// </summary>
        [DataMember]
        public virtual bool IsValid_IsDirty { get; private set; }

        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            // String != compares contents, so assigning an equal string does not mark a change,
            // while null to an empty string does.
            set { if (m_DisplayName != value) { m_DisplayName = value; DisplayName_IsDirty = true; } }
        }
        private string m_DisplayName;
        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

        [DataMember]
        public virtual string Notes
        {
            get { return m_Notes; }
            set { if (m_Notes != value) { m_Notes = value; Notes_IsDirty = true; } }
        }
        private string m_Notes;
        [DataMember]
        public virtual bool Notes_IsDirty { get; private set; }

        [DataMember]
        public virtual int Code
        {
            get { return m_Code; }
            set { if (m_Code != value) { m_Code = value; Code_IsDirty = true; } }
        }
        private int m_Code;
        [DataMember]
        public virtual bool Code_IsDirty { get; private set; }

        [DataMember]
        public virtual Guid? UserId
        {
            get { return m_UserId; }
            // Lifted Guid? comparison treats null to null as no change, and null to any Guid as a
            // change.
            set { if (m_UserId != value) { m_UserId = value; UserId_IsDirty = true; } }
        }
        private Guid? m_UserId;
        [DataMember]
        public virtual bool UserId_IsDirty { get; private set; }

        [DataMember]
        public static bool CanArmDefaultValue = true;

        [DataMember]
        public virtual bool CanArm
        {
            get { return m_CanArm; }
            set { if (m_CanArm != value) { m_CanArm = value; CanArm_IsDirty = true; } }
        }
        private bool m_CanArm;
        [DataMember]
        public virtual bool CanArm_IsDirty { get; private set; }

        [DataMember]
        public static bool CanDisarmDefaultValue = true;

        [DataMember]
        public virtual bool CanDisarm
        {
            get { return m_CanDisarm; }
            set { if (m_CanDisarm != value) { m_CanDisarm = value; CanDisarm_IsDirty = true; } }
        }
        private bool m_CanDisarm;
        [DataMember]
        public virtual bool CanDisarm_IsDirty { get; private set; }

        [DataMember]
        public static bool CanAccessDefaultValue = true;

        [DataMember]
        public virtual bool CanAccess
        {
            get { return m_CanAccess; }
            set { if (m_CanAccess != value) { m_CanAccess = value; CanAccess_IsDirty = true; } }
        }
        private bool m_CanAccess;
        [DataMember]
        public virtual bool CanAccess_IsDirty { get; private set; }

        [DataMember]
        public static bool CanOverrideInterlockDefaultValue = false;

        [DataMember]
        public virtual bool CanOverrideInterlock
        {
            get { return m_CanOverrideInterlock; }
            set { if (m_CanOverrideInterlock != value) { m_CanOverrideInterlock = value; CanOverrideInterlock_IsDirty = true; } }
        }
        private bool m_CanOverrideInterlock;
        [DataMember]
        public virtual bool CanOverrideInterlock_IsDirty { get; private set; }

        [DataMember]
        public static bool CanOverrideAntiPassbackDefaultValue = false;

        [DataMember]
        public virtual bool CanOverrideAntiPassback
        {
            get { return m_CanOverrideAntiPassback; }
            set { if (m_CanOverrideAntiPassback != value) { m_CanOverrideAntiPassback = value; CanOverrideAntiPassback_IsDirty = true; } }
        }
        private bool m_CanOverrideAntiPassback;
        [DataMember]
        public virtual bool CanOverrideAntiPassback_IsDirty { get; private set; }

        [DataMember]
        public static bool IsDuressDefaultValue = false;

        [DataMember]
        public virtual bool IsDuress
        {
            get { return m_IsDuress; }
            set { if (m_IsDuress != value) { m_IsDuress = value; IsDuress_IsDirty = true; } }
        }
        private bool m_IsDuress;
        [DataMember]
        public virtual bool IsDuress_IsDirty { get; private set; }

        /// <summary>
        /// This value is fixed once, on the date the type is first initialized, and the constructor
        /// does not read it.
        /// </summary>
        [DataMember]
        public static DateTime ActivationDateDefaultValue = DateTime.Now.Date;

        [DataMember]
        public virtual DateTime ActivationDate
        {
            get { return m_ActivationDate; }
            set { if (m_ActivationDate != value) { m_ActivationDate = value; ActivationDate_IsDirty = true; } }
        }
        private DateTime m_ActivationDate;
        [DataMember]
        public virtual bool ActivationDate_IsDirty { get; private set; }

        /// <summary>
        /// The constructor never assigns this, so a new object has a null expiration.
        /// </summary>
        [DataMember]
        public virtual DateTime? ExpirationDate
        {
            get { return m_ExpirationDate; }
            set { if (m_ExpirationDate != value) { m_ExpirationDate = value; ExpirationDate_IsDirty = true; } }
        }
        private DateTime? m_ExpirationDate;
        [DataMember]
        public virtual bool ExpirationDate_IsDirty { get; private set; }

        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;

        [DataMember]
        public virtual byte UnusedEntityFlags
        {
            get { return m_UnusedEntityFlags; }
            set { if (m_UnusedEntityFlags != value) { m_UnusedEntityFlags = value; UnusedEntityFlags_IsDirty = true; } }
        }
        private byte m_UnusedEntityFlags;
        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

        [DataMember]
        public static int UnusedOptionsDefaultValue = 0;

        [DataMember]
        public virtual int UnusedOptions
        {
            get { return m_UnusedOptions; }
            set { if (m_UnusedOptions != value) { m_UnusedOptions = value; UnusedOptions_IsDirty = true; } }
        }
        private int m_UnusedOptions;
        [DataMember]
        public virtual bool UnusedOptions_IsDirty { get; private set; }

        /// <summary>
        /// Arrays are compared element by element instead of by reference, so assigning a new array
        /// with the same bytes leaves the flag down.
        /// </summary>
        [DataMember]
        public virtual Byte[] ConfigPadding
        {
            get { return m_ConfigPadding; }
            set
            {
                // If either the old or the new array is null, the setter counts it as a change,
                // even when both are null.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // The scan runs from the last byte and stops at the first mismatch. For
                    // example, old {1,2,3} and new {1,2,4} differ at index 2, so the flag is
                    // raised after one comparison.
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
                // The caller's array itself is stored, not a copy, so later edits to that array
                // change this value without raising the flag.
                m_ConfigPadding = value;
            }
        }
        private Byte[] m_ConfigPadding;
        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        [DataMember]
        public static byte OfflineSyncStateDefaultValue = 0;

        [DataMember]
        public virtual byte OfflineSyncState
        {
            get { return m_OfflineSyncState; }
            set { if (m_OfflineSyncState != value) { m_OfflineSyncState = value; OfflineSyncState_IsDirty = true; } }
        }
        private byte m_OfflineSyncState;
        [DataMember]
        public virtual bool OfflineSyncState_IsDirty { get; private set; }

        [DataMember]
        public static int LockDownOptionDefaultValue = 0;

        [DataMember]
        public virtual int LockDownOption
        {
            get { return m_LockDownOption; }
            set { if (m_LockDownOption != value) { m_LockDownOption = value; LockDownOption_IsDirty = true; } }
        }
        private int m_LockDownOption;
        [DataMember]
        public virtual bool LockDownOption_IsDirty { get; private set; }

        [DataMember]
        public static bool UseCounterDefaultValue = false;

        [DataMember]
        public virtual bool UseCounter
        {
            get { return m_UseCounter; }
            set { if (m_UseCounter != value) { m_UseCounter = value; UseCounter_IsDirty = true; } }
        }
        private bool m_UseCounter;
        [DataMember]
        public virtual bool UseCounter_IsDirty { get; private set; }

        /// <summary>
        /// This ORs every dirty flag declared in this class. It is true as soon as any single
        /// property has been changed since the last ResetState.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return (
                    IsValid_IsDirty ||
                    DisplayName_IsDirty ||
                    Notes_IsDirty ||
                    Code_IsDirty ||
                    UserId_IsDirty ||
                    CanArm_IsDirty ||
                    CanDisarm_IsDirty ||
                    CanAccess_IsDirty ||
                    CanOverrideInterlock_IsDirty ||
                    CanOverrideAntiPassback_IsDirty ||
                    IsDuress_IsDirty ||
                    UseCounter_IsDirty ||
                    ActivationDate_IsDirty ||
                    ExpirationDate_IsDirty ||
                    UnusedEntityFlags_IsDirty ||
                    UnusedOptions_IsDirty ||
                    ConfigPadding_IsDirty ||
                    OfflineSyncState_IsDirty ||
                    LockDownOption_IsDirty
                );
            }
        }

        /// <summary>
        /// Properties not assigned here keep their type defaults: DisplayName, Notes, UserId,
        /// ExpirationDate and ConfigPadding are null, and Code is 0.
        /// </summary>
        public BaseUserCode()
        {
            // Initialize Default Values
            IsValid = IsValidDefaultValue;
            CanArm = CanArmDefaultValue;
            CanDisarm = CanDisarmDefaultValue;
            CanAccess = CanAccessDefaultValue;
            CanOverrideInterlock = CanOverrideInterlockDefaultValue;
            CanOverrideAntiPassback = CanOverrideAntiPassbackDefaultValue;
            IsDuress = IsDuressDefaultValue;
            // The constructor reads the clock on each construction, so each new object gets the
            // current day at midnight, not the stored ActivationDateDefaultValue.
            ActivationDate = DateTime.Now.Date;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            UnusedOptions = UnusedOptionsDefaultValue;
            OfflineSyncState = OfflineSyncStateDefaultValue;
            LockDownOption = LockDownOptionDefaultValue;
            UseCounter = UseCounterDefaultValue;

            // This call must come after the default assignments, because those go through the
            // setters and raise flags that ResetState then clears.
            ResetState();
        }

        /// <summary>
        /// The base state is reset first, then each of the flags checked by HasChanges is cleared,
        /// so HasChanges returns false right after this call.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            IsValid_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            Code_IsDirty = false;
            UserId_IsDirty = false;
            CanArm_IsDirty = false;
            CanDisarm_IsDirty = false;
            CanAccess_IsDirty = false;
            CanOverrideInterlock_IsDirty = false;
            CanOverrideAntiPassback_IsDirty = false;
            IsDuress_IsDirty = false;
            UseCounter_IsDirty = false;
            ActivationDate_IsDirty = false;
            ExpirationDate_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            UnusedOptions_IsDirty = false;
            ConfigPadding_IsDirty = false;
            OfflineSyncState_IsDirty = false;
            LockDownOption_IsDirty = false;
        }

        /// <summary>
        /// The User member of EntityTypeEnum is cast to its ushort value.
        /// </summary>
        public override UInt16 GetHWEntityType()
        {
            return (ushort)EntityTypeEnum.User;
        }
    }

    /// <summary>
    /// KnownType lets the data contract serializer accept UserCode wherever this type is expected.
    /// </summary>
    [DataContract]
    [KnownType(typeof(UserCode))]
    public class UserCode : BaseUserCode
    {
        public UserCode() { }
    }
}
