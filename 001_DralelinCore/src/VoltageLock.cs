/*
 * Holds one entity's identifying, hardware and sync data as a serializable object that records
 * which properties changed since its last reset. Property setters raise per-property dirty flags,
 * HasChanges combines them, and ResetState clears them after the base class's own reset. The
 * constructor must finish with that reset, because applying the static defaults through the
 * setters marks several flags. The two version counters keep signed backing fields behind uint
 * properties, with signed views that share their dirty flags, and the byte-array setter compares
 * contents element by element. A fixed hardware type code identifies the class.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract()]
    public abstract class BaseVoltageLock : Dralelin.Core.BaseEntity, IHWBoundEntity, Dralelin.Core.IModuleId, IStandardEntity, ILabeledEntity
    {

        /// <summary>
        /// The constructor reads this once per new object; changing the public static affects only
        /// objects created later.
        /// </summary>
        [DataMember()]
        public static bool IsValidDefaultValue = true;

        private bool m_IsValid;

        [DataMember()]
        public virtual bool IsValid
        {
            get
            {
                return m_IsValid;
            }
            set
            {
                // Every scalar setter in this class follows this pattern: the flag is raised only
                // on a real change and is never lowered here, so ResetState is the only place it
                // returns to false.
                if (this.m_IsValid != value)
                {
                    this.m_IsValid = value;
                    this.IsValid_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool IsValid_IsDirty
        {
            get;
            private set;
        }

        private string m_DisplayName;

        [DataMember()]
        public virtual string DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set
            {
                // String != compares text, so reassigning equal text is not a change, while going
                // from null to an empty string is.
                if (this.m_DisplayName != value)
                {
                    this.m_DisplayName = value;
                    this.DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool DisplayName_IsDirty
        {
            get;
            private set;
        }

        private string m_Notes;

        [DataMember()]
        public virtual string Notes
        {
            get
            {
                return m_Notes;
            }
            set
            {
                if (this.m_Notes != value)
                {
                    this.m_Notes = value;
                    this.Notes_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool Notes_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static int HWIdDefaultValue = 0;

        private int m_HWId;

        [DataMember()]
        public virtual int HWId
        {
            get
            {
                return m_HWId;
            }
            set
            {
                if (this.m_HWId != value)
                {
                    this.m_HWId = value;
                    this.HWId_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool HWId_IsDirty
        {
            get;
            private set;
        }
        /// <summary>
        /// Unlike the other numeric defaults this one is 1, so a new object's HWState is 1 rather
        /// than 0.
        /// </summary>
        [DataMember()]
        public static byte HWStateDefaultValue = 1;

        private byte m_HWState;

        [DataMember()]
        public virtual byte HWState
        {
            get
            {
                return m_HWState;
            }
            set
            {
                if (this.m_HWState != value)
                {
                    this.m_HWState = value;
                    this.HWState_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool HWState_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// The constructor does not assign ModuleId, so a new object keeps the type default until a
        /// caller sets it.
        /// </summary>
        private System.Guid m_ModuleId;

        [DataMember()]
        public virtual System.Guid ModuleId
        {
            get
            {
                return m_ModuleId;
            }
            set
            {
                if (this.m_ModuleId != value)
                {
                    this.m_ModuleId = value;
                    this.ModuleId_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool ModuleId_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static bool IsNormallyOpenDefaultValue = false;

        private bool m_IsNormallyOpen;

        [DataMember()]
        public virtual bool IsNormallyOpen
        {
            get
            {
                return m_IsNormallyOpen;
            }
            set
            {
                if (this.m_IsNormallyOpen != value)
                {
                    this.m_IsNormallyOpen = value;
                    this.IsNormallyOpen_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool IsNormallyOpen_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>
        /// The backing field is signed although the public property is uint, and the casts
        /// reinterpret the same 32 bits. In the default unchecked context, uint 4294967295 is
        /// stored as -1 and 3000000000 as -1294967296, and the getter turns them back unchanged.
        /// </summary>
        private int m_LastSyncVersion;

        [DataMember()]
        public virtual uint LastSyncVersion
        {
            get
            {
                return (uint)this.m_LastSyncVersion;
            }
            set
            {
                // The comparison uses the cast int, so the flag is set exactly when the stored
                // 32-bit pattern changes.
                if (this.m_LastSyncVersion != (int)value)
                {
                    this.m_LastSyncVersion = (int)value;
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Exposes the raw signed backing field. It carries no DataMember, so it adds nothing to
        /// the serialized form. It shares LastSyncVersion_IsDirty, so writing through either
        /// property marks the same flag.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get
            {
                return m_LastSyncVersion;
            }
            set
            {
                if (this.m_LastSyncVersion != value)
                {
                    this.m_LastSyncVersion = value;
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool LastSyncVersion_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static uint CurrentVersionDefaultValue = 0;

        /// <summary>
        /// Uses the same signed storage as LastSyncVersion, so uint values above int.MaxValue read
        /// back as negatives through CurrentVersionAsSigned.
        /// </summary>
        private int m_CurrentVersion;

        [DataMember()]
        public virtual uint CurrentVersion
        {
            get
            {
                return (uint)this.m_CurrentVersion;
            }
            set
            {
                if (this.m_CurrentVersion != (int)value)
                {
                    this.m_CurrentVersion = (int)value;
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Shares CurrentVersion_IsDirty with the uint property; setting -1 here is the same as
        /// setting 4294967295 there, and repeating it after that is not a change.
        /// </summary>
        public virtual int CurrentVersionAsSigned
        {
            get
            {
                return m_CurrentVersion;
            }
            set
            {
                if (this.m_CurrentVersion != value)
                {
                    this.m_CurrentVersion = value;
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool CurrentVersion_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static byte UnusedOptionsDefaultValue = 0;

        private byte m_UnusedOptions;

        [DataMember()]
        public virtual byte UnusedOptions
        {
            get
            {
                return m_UnusedOptions;
            }
            set
            {
                if (this.m_UnusedOptions != value)
                {
                    this.m_UnusedOptions = value;
                    this.UnusedOptions_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool UnusedOptions_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static byte UnusedEntityFlagsDefaultValue = 0;

        private byte m_UnusedEntityFlags;

        [DataMember()]
        public virtual byte UnusedEntityFlags
        {
            get
            {
                return m_UnusedEntityFlags;
            }
            set
            {
                if (this.m_UnusedEntityFlags != value)
                {
                    this.m_UnusedEntityFlags = value;
                    this.UnusedEntityFlags_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool UnusedEntityFlags_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// The constructor does not assign this field, so it starts as null.
        /// </summary>
        private byte[] m_ConfigPadding;

        [DataMember()]
        public virtual byte[] ConfigPadding
        {
            get
            {
                return m_ConfigPadding;
            }
            set
            {
                // Any assignment where the old or new array is null marks the field dirty,
                // including null over null; for example, a fresh object receiving new byte[4]
                // becomes dirty.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // When the lengths are equal, elements are compared from the last index down
                    // and the loop stops at the first difference; identical contents leave the
                    // flag as it was.
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else ConfigPadding_IsDirty = true;

                // The reference is stored, not a copy, so later edits made through the caller's
                // array change this object's data without raising the flag.
                this.m_ConfigPadding = value;
            }
        }

        [DataMember()]
        public virtual bool ConfigPadding_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static byte SyncStateDefaultValue = 0;

        private byte m_SyncState;

        [DataMember()]
        public virtual byte SyncState
        {
            get
            {
                return m_SyncState;
            }
            set
            {
                if (this.m_SyncState != value)
                {
                    this.m_SyncState = value;
                    this.SyncState_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool SyncState_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Determines if any property in this object has changed
        /// </summary>
        public override bool HasChanges
        {
            // ORs all thirteen property flags declared in this class and does not consult the base
            // class, so any single recorded change makes it true.
            get
            {
                return
                    this.IsValid_IsDirty ||
                    this.DisplayName_IsDirty ||
                    this.Notes_IsDirty ||
                    this.HWId_IsDirty ||
                    this.HWState_IsDirty ||
                    this.ModuleId_IsDirty ||
                    this.IsNormallyOpen_IsDirty ||
                    this.LastSyncVersion_IsDirty ||
                    this.CurrentVersion_IsDirty ||
                    this.UnusedOptions_IsDirty ||
                    this.UnusedEntityFlags_IsDirty ||
                    this.ConfigPadding_IsDirty ||
                    this.SyncState_IsDirty;
            }
        }

        /// <summary>
        /// Applies nine of the static defaults through the setters. DisplayName, Notes, ModuleId
        /// and ConfigPadding are left at their type defaults.
        /// </summary>
        public BaseVoltageLock()
        {
            this.IsValid = IsValidDefaultValue;
            this.HWId = HWIdDefaultValue;
            this.HWState = HWStateDefaultValue;
            this.IsNormallyOpen = IsNormallyOpenDefaultValue;
            this.LastSyncVersion = LastSyncVersionDefaultValue;
            this.CurrentVersion = CurrentVersionDefaultValue;
            this.UnusedOptions = UnusedOptionsDefaultValue;
            this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            this.SyncState = SyncStateDefaultValue;
            // Without this call HasChanges would be true on every new object, since IsValid going
            // from false to true and HWState from 0 to 1 each raise a flag, while HWId 0 to 0 does
            // not.
            this.ResetState();
        }

        /// <summary>
        /// Calls the base reset first, then lowers every flag of this class; stored values are
        /// kept, so the current values become the unchanged baseline.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            this.IsValid_IsDirty = false;
            this.DisplayName_IsDirty = false;
            this.Notes_IsDirty = false;
            this.HWId_IsDirty = false;
            this.HWState_IsDirty = false;
            this.ModuleId_IsDirty = false;
            this.IsNormallyOpen_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.UnusedOptions_IsDirty = false;
            this.UnusedEntityFlags_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.SyncState_IsDirty = false;
        }

        /// <summary>
        /// Returns the same fixed code for every instance, overriding the base class's hardware
        /// entity type; no instance data affects it.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            return (ushort)0x4d;
        }
    }
    /// <summary>
    /// A concrete subclass that adds only a public parameterless constructor; both KnownType
    /// attributes name this same type.
    /// </summary>
    [DataContract()]
    [KnownType(typeof(Dralelin.Core.VoltageLock))]
    [KnownType(typeof(VoltageLock))]
    public class VoltageLock : Dralelin.Core.BaseVoltageLock, IHWBoundEntity, Dralelin.Core.IModuleId, IStandardEntity, ILabeledEntity
    {
        public VoltageLock() : base() { }
    }
}
