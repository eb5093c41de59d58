/*
 * Defines a bell entity that tracks changes to its label, notes, hardware id and state, owning
 * module, activation delay, version numbers, flag byte, padding bytes and sync state. It also
 * defines Bell as the concrete type. Each setter raises a per-property dirty flag only when the
 * stored value really changes. HasChanges ORs all twelve flags, and ResetState clears them after
 * resetting the base. The constructor applies the public static defaults through the setters and
 * then calls ResetState, so new instances start with defaults in place and no changes recorded.
 * The delay and both versions are stored as int but exposed as uint, with signed views over the
 * same storage.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dralelin.Core
{
    /// <summary>
    /// Abstract base holding every tracked field and all of the change-tracking logic, while Bell
    /// adds no members of its own.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Bell))]
    public abstract class BaseBell : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// These public mutable statics supply the constructor's starting values, and changing one
        /// affects only instances created afterwards. DisplayName, Notes, ModuleId and
        /// ConfigPadding get no default, so they start null or Guid.Empty.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        [DataMember]
        public static int HWIdDefaultValue = 0;
        [DataMember]
        public static byte HWStateDefaultValue = 1;
        [DataMember]
        public static uint ActivationDelayDefaultValue = 0;
        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;
        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;
        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        [DataMember]
        public static byte SyncStateDefaultValue = 0;
        private bool m_IsValid;
        private string m_DisplayName;
        private string m_Notes;
        private int m_HWId;
        private byte m_HWState;
        private Guid m_ModuleId;
        /// <summary>
        /// The delay and the two version numbers are held as int. Both the uint property and its
        /// AsSigned companion read and write this one field.
        /// </summary>
        private int m_ActivationDelay;
        private int m_LastSyncVersion;
        private int m_CurrentVersion;
        private byte m_UnusedEntityFlags;
        private byte[] m_ConfigPadding;
        private byte m_SyncState;

        [DataMember]
        public virtual bool IsValid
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
        public virtual bool IsValid_IsDirty { get; private set; }

        [DataMember]
        public virtual string DisplayName
        {
            get
            {
                return m_DisplayName;
            }

            set
            {
                // String != compares contents, so assigning an equal but separate string does not
                // raise the flag. Changing null to an empty string does raise it.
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
            get
            {
                return m_Notes;
            }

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
        public virtual bool HWId_IsDirty { get; private set; }

        [DataMember]
        public virtual byte HWState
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
        public virtual bool HWState_IsDirty { get; private set; }

        [DataMember]
        public virtual Guid ModuleId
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
        public virtual bool ModuleId_IsDirty { get; private set; }

        [DataMember]
        public virtual uint ActivationDelay
        {
            get
            {
                return (uint)m_ActivationDelay;
            }

            set
            {
                // Casts in the default unchecked context wrap. For example, 3000000000u is stored
                // as -1294967296, this getter reads it back as 3000000000u, and
                // ActivationDelayAsSigned shows the negative number.
                if (m_ActivationDelay != (int)value)
                {
                    m_ActivationDelay = (int)value;
                    ActivationDelay_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This property shares both the field and the dirty flag with ActivationDelay. It carries
        /// no DataMember, so serialization sees only the unsigned form.
        /// </summary>
        public virtual int ActivationDelayAsSigned
        {
            get
            {
                return m_ActivationDelay;
            }

            set
            {
                if (m_ActivationDelay != value)
                {
                    m_ActivationDelay = value;
                    ActivationDelay_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ActivationDelay_IsDirty { get; private set; }

        [DataMember]
        public virtual uint LastSyncVersion
        {
            get
            {
                return (uint)m_LastSyncVersion;
            }

            set
            {
                // This uses the same uint-over-int storage as ActivationDelay, so values above
                // int.MaxValue wrap the same way.
                if (m_LastSyncVersion != (int)value)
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
                if (m_LastSyncVersion != value)
                {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        [DataMember]
        public virtual uint CurrentVersion
        {
            get
            {
                return (uint)m_CurrentVersion;
            }

            set
            {
                // CurrentVersion and CurrentVersionAsSigned write one field and one flag, so a
                // change through either view shows up in HasChanges.
                if (m_CurrentVersion != (int)value)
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
                if (m_CurrentVersion != value)
                {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        [DataMember]
        public virtual byte UnusedEntityFlags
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
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

        [DataMember]
        public virtual byte[] ConfigPadding
        {
            get
            {
                return m_ConfigPadding;
            }

            set
            {
                // A null on either side counts as a change, even when both the old and the new
                // value are null.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // Equal-length arrays are compared byte by byte from the end, stopping at the
                    // first mismatch. For example, old {1,2,3} against new {1,2,4} differs at
                    // index 2 on the first pass. Reassigning the same array or an equal copy
                    // leaves the flag as it was.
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

                // The reference is stored even when nothing differs, and the array is not copied.
                // Later edits made through the caller's reference therefore change the held bytes
                // without passing through this check.
                m_ConfigPadding = value;
            }
        }

        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        [DataMember]
        public virtual byte SyncState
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
        public virtual bool SyncState_IsDirty { get; private set; }

        public override bool HasChanges
        {
            get
            {
                // The signed views share flags with their unsigned counterparts, so they need no
                // entry of their own here.
                return
                   IsValid_IsDirty
                || DisplayName_IsDirty
                || Notes_IsDirty
                || HWId_IsDirty
                || HWState_IsDirty
                || ModuleId_IsDirty
                || ActivationDelay_IsDirty
                || LastSyncVersion_IsDirty
                || CurrentVersion_IsDirty
                || UnusedEntityFlags_IsDirty
                || ConfigPadding_IsDirty
                || SyncState_IsDirty
                ;
            }
        }

        public BaseBell()
        {
            // Setting defaults through the properties raises flags wherever a default differs from
            // the zero field value, such as IsValid (true) and HWState (1). The ResetState call
            // below clears those flags, so it must stay last or a new Bell would report
            // HasChanges.
            IsValid = IsValidDefaultValue;
            HWId = HWIdDefaultValue;
            HWState = HWStateDefaultValue;
            ActivationDelay = ActivationDelayDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            SyncState = SyncStateDefaultValue;
            ResetState();
        }

        public override void ResetState()
        {
            // Base state is reset before the twelve flags declared in this class are cleared.
            base.ResetState();

            IsValid_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            ModuleId_IsDirty = false;
            ActivationDelay_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            ConfigPadding_IsDirty = false;
            SyncState_IsDirty = false;
        }

        /// <summary>
        /// Every instance of this type returns the same constant, whatever its field values.
        /// </summary>
        public override ushort GetHWEntityType() => 3;
    }

    /// <summary>
    /// The KnownType attribute on BaseBell lets data contract serialization accept a Bell wherever
    /// the abstract base is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Bell))]
    public class Bell : BaseBell, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// The BaseBell constructor runs first, so a Bell starts with the static defaults applied
        /// and every BaseBell flag cleared.
        /// </summary>
        public Bell()
        {
        }
    }
}
