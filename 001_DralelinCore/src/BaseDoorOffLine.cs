/*
 * An abstract, data-contract entity that holds one door record's fields and tracks which ones have
 * changed since the last reset. Each property setter stores a new value only when it differs from
 * the current one, and then raises that field's own `_IsDirty` flag. `HasChanges` combines those
 * flags, and `ResetState` clears them after calling the base reset. The constructor writes the
 * static defaults through the setters, which can raise some flags, and then calls `ResetState` so
 * a new instance starts with no changes. Three 32-bit values are stored signed but exposed both as
 * `uint` and as `int` over one backing field.
 */
namespace Dralelin.Core
{
    using System;

    using System.Runtime.Serialization;

    #region PublicEnums

    #endregion PublicEnums

    #region EntityClass

    /// <summary>
    /// BaseDoorOffLine is the base class for DoorOffLine Data Entity class. This is an 
    /// Abstract class. 
    /// </summary>
    [DataContract]
    public abstract class BaseDoorOffLine: BaseEntity, Dralelin.Core.IHWBoundEntity, Dralelin.Core.IModuleId, Dralelin.Core.IStandardEntity, Dralelin.Core.ILabeledEntity
    {
        #region Private Members
        /// <summary>
        /// Backing fields are changed only through their properties, so a dirty flag is raised on
        /// every real change. Fields not defaulted in the constructor keep the CLR zero value:
        /// `DisplayName`, `Notes` and `ConfigPadding` stay null, and `ModuleId` stays `Guid.Empty`.
        /// </summary>
        private bool m_IsValid;
        private string m_DisplayName;
        private string m_Notes;
        private System.Int32 m_HWId;
        private byte m_HWState;
        private System.Guid m_ModuleId;
        private byte m_Enable;
        /// <summary>
        /// `ValidePeriod`, `LastSyncVersion` and `CurrentVersion` are kept as signed `Int32` here,
        /// while their public `uint` properties reinterpret the same 32 bits.
        /// </summary>
        private System.Int32 m_ValidePeriod;
        private System.Int32 m_LastSyncVersion;
        private System.Int32 m_CurrentVersion;
        private byte m_UnusedEntityFlags;
        private byte m_UnusedOptions;
        /// <summary>
        /// This stays null until `ConfigPadding` is assigned, because the constructor gives it no
        /// default.
        /// </summary>
        private byte[] m_ConfigPadding;
        private byte m_SyncState;
        #endregion Private Members

        #region PublicMembers
    
        /// <summary>
        /// The static defaults are public and writable, and every instance shares them, so changing
        /// one affects all instances constructed afterwards.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;

        /// <summary>
        /// IsValid [bool] is a Non-Nullable 1 byte field
        /// </summary>
        /// 
        [DataMember]
        public virtual bool IsValid
        {
            get
            {
                return m_IsValid;
            }

            set
            {
                // `IsValid_IsDirty` is raised only when the value really changes, and the setter
                // never lowers it. Setting a field back to its earlier value still leaves it dirty
                // until `ResetState` runs.
                if (m_IsValid != value)
                { 
                    m_IsValid = value;
                    this.IsValid_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsValid_IsDirty
        {
            get;
            // The private setter means only this class can change the flag, so derived code clears
            // it through `ResetState`.
            private set;
        }

        [DataMember]
        public virtual string DisplayName
        {
            get
            {
                return m_DisplayName;
            }

            set
            {
                // The string `!=` operator compares contents, so assigning an equal string held in
                // another instance does not dirty the field. Null over null is also no change,
                // while null and the empty string count as different.
                if (m_DisplayName != value)
                { 
                    m_DisplayName = value;
                    this.DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DisplayName_IsDirty
        {
            get;
            private set;
        }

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
                    this.Notes_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool Notes_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// `HWIdDefaultValue` is 0, the same as the CLR default of `m_HWId`, so the constructor's
        /// assignment does not raise `HWId_IsDirty`.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = 0;

        /// <summary>
        /// HWId [int] is a Non-Nullable 4 byte Meta Member field.
        /// A Meta Member is a field or association or attribute that is an intrinsic
        /// value of the data tier (as opposed to a data member which is a property
        /// of the tracked entity itself).
        /// </summary>
        /// 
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
                    this.HWId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWId_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// A default of 1 differs from the field's initial 0, so constructing an instance first
        /// raises `HWState_IsDirty`, which `ResetState` then clears.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        /// <summary>
        /// HWState [byte] is a Non-Nullable 1 byte Meta Member field.
        /// A Meta Member is a field or association or attribute that is an intrinsic
        /// value of the data tier (as opposed to a data member which is a property
        /// of the tracked entity itself).
        /// </summary>
        /// 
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
                    this.HWState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWState_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual System.Guid ModuleId
        {
            get
            {
                return m_ModuleId;
            }

            set
            {
                // `Guid` compares by value. The field starts as `Guid.Empty` and is never given a
                // default here.
                if (m_ModuleId != value)
                { 
                    m_ModuleId = value;
                    this.ModuleId_IsDirty = true;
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
        /// `Enable` is a byte rather than a bool, and its default of 0 leaves the flag untouched
        /// during construction.
        /// </summary>
        [DataMember]
        public static byte EnableDefaultValue = 0;

        /// <summary>
        /// Enable [byte] is a Non-Nullable 1 byte field
        /// </summary>
        /// 
        [DataMember]
        public virtual byte Enable
        {
            get
            {
                return m_Enable;
            }

            set
            {
                if (m_Enable != value)
                { 
                    m_Enable = value;
                    this.Enable_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool Enable_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public static uint ValidePeriodDefaultValue = 0;

        /// <summary>
        /// ValidePeriod [uint] is a Non-Nullable 4 byte field and should be Unsigned due to its name.
        /// </summary>
        /// 
        [DataMember]
        public virtual uint ValidePeriod
        {
            get
            {
                // In an unchecked context the cast reinterprets the bits. A stored -1 reads here
                // as 4294967295, and 2147483648 written here is stored as -2147483648.
                return (uint)m_ValidePeriod;
            }

            set
            {
                // The incoming value is converted to the stored signed form before the comparison,
                // so equality is judged on identical bits.
                if (m_ValidePeriod != (System.Int32)value)
                { 
                    m_ValidePeriod = (System.Int32)value;
                    this.ValidePeriod_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// This signed view shares the backing field and the dirty flag with `ValidePeriod`.
        /// Writing -1 here makes `ValidePeriod` read 4294967295. It carries no `[DataMember]`, so
        /// only the unsigned form is part of the data contract.
        /// </summary>
        public virtual int ValidePeriodAsSigned
        {
            get
            {
                return m_ValidePeriod;
            }

            set
            {
                if (m_ValidePeriod != value)
                { 
                    m_ValidePeriod = value;
                    this.ValidePeriod_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ValidePeriod_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>
        /// LastSyncVersion [uint] is a Non-Nullable 4 byte field and should be Unsigned due to its name.
        /// </summary>
        /// 
        [DataMember]
        public virtual uint LastSyncVersion
        {
            get
            {
                return (uint)m_LastSyncVersion;
            }

            set
            {
                if (m_LastSyncVersion != (System.Int32)value)
                { 
                    m_LastSyncVersion = (System.Int32)value;
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// This is the signed view of the same field as `LastSyncVersion`. Writes through either
        /// view raise the single `LastSyncVersion_IsDirty` flag.
        /// </summary>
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
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        /// <summary>
        /// CurrentVersion [uint] is a Non-Nullable 4 byte field and should be Unsigned due to its name.
        /// </summary>
        /// 
        [DataMember]
        public virtual uint CurrentVersion
        {
            get
            {
                return (uint)m_CurrentVersion;
            }

            set
            {
                if (m_CurrentVersion != (System.Int32)value)
                { 
                    m_CurrentVersion = (System.Int32)value;
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// This is the signed view of the same field as `CurrentVersion`. A change through either
        /// view raises `CurrentVersion_IsDirty`.
        /// </summary>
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
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CurrentVersion_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;

        /// <summary>
        /// UnusedEntityFlags [byte] is a Non-Nullable 1 byte field
        /// </summary>
        /// 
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
                    this.UnusedEntityFlags_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public static byte UnusedOptionsDefaultValue = 0;

        /// <summary>
        /// UnusedOptions [byte] is a Non-Nullable 1 byte field
        /// </summary>
        /// 
        [DataMember]
        public virtual byte UnusedOptions
        {
            get
            {
                return m_UnusedOptions;
            }

            set
            {
                if (m_UnusedOptions != value)
                { 
                    m_UnusedOptions = value;
                    this.UnusedOptions_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UnusedOptions_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// ConfigPadding [byte[]] is a Non-Nullable Collection field
        /// </summary>
        /// 
        [DataMember]
        public virtual byte[] ConfigPadding
        {
            get
            {
                // The getter returns the stored array instance itself. Changing its elements in
                // place bypasses the setter, so no dirty flag is raised.
                return m_ConfigPadding;
            }

            set
            {
                // Any assignment where either the old or the new array is null counts as a change,
                // including null over null.
                if (m_ConfigPadding == null || value == null)
                {
                    this.ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // When the lengths match, the elements are compared from the last index down,
                    // and the first difference raises the flag. For example, {1,2,4} over {1,2,3}
                    // differs at index 2, while equal contents leave the flag as it was.
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            this.ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else { 
                    // When the lengths differ, the arrays are never compared element by element.
                    // For example, a 3-byte array over a 4-byte one is always dirty.
                    this.ConfigPadding_IsDirty = true;
                }                
                // The reference is stored after the comparison in every branch, so the entity then
                // shares the caller's array.
                m_ConfigPadding = value;
            }
        }

        [DataMember]
        public virtual bool ConfigPadding_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Like the other zero defaults, this matches the field's initial value, so assigning it in
        /// the constructor raises no flag.
        /// </summary>
        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        /// <summary>
        /// SyncState [byte] is a Non-Nullable 1 byte Meta Member field.
        /// A Meta Member is a field or association or attribute that is an intrinsic
        /// value of the data tier (as opposed to a data member which is a property
        /// of the tracked entity itself).
        /// </summary>
        /// 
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
                    this.SyncState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SyncState_IsDirty
        {
            get;
            private set;
        }

        #endregion PublicMembers
    
        #region BaseProperties

        public override Boolean HasChanges
        {
            get
            {
                // `HasChanges` is true when at least one of the fourteen field flags is set. It
                // does not consult `base.HasChanges`.
                return (
                    this.IsValid_IsDirty
                    || this.DisplayName_IsDirty
                    || this.Notes_IsDirty
                    || this.HWId_IsDirty
                    || this.HWState_IsDirty
                    || this.ModuleId_IsDirty
                    || this.Enable_IsDirty
                    || this.ValidePeriod_IsDirty
                    || this.LastSyncVersion_IsDirty
                    || this.CurrentVersion_IsDirty
                    || this.UnusedEntityFlags_IsDirty
                    || this.UnusedOptions_IsDirty
                    || this.ConfigPadding_IsDirty
                    || this.SyncState_IsDirty
                    );
            }
        }
        #endregion BaseProperties

        #region Constructor

        public BaseDoorOffLine() 
        {
            // The defaults go through the setters rather than into the fields directly. Only those
            // that differ from the CLR zero values, here `IsValid` (false to true) and `HWState`
            // (0 to 1), raise their flags.
            this.IsValid = BaseDoorOffLine.IsValidDefaultValue;
            this.HWId = BaseDoorOffLine.HWIdDefaultValue;
            this.HWState = BaseDoorOffLine.HWStateDefaultValue;
            this.Enable = BaseDoorOffLine.EnableDefaultValue;
            this.ValidePeriod = BaseDoorOffLine.ValidePeriodDefaultValue;
            this.LastSyncVersion = BaseDoorOffLine.LastSyncVersionDefaultValue;
            this.CurrentVersion = BaseDoorOffLine.CurrentVersionDefaultValue;
            this.UnusedEntityFlags = BaseDoorOffLine.UnusedEntityFlagsDefaultValue;
            this.UnusedOptions = BaseDoorOffLine.UnusedOptionsDefaultValue;
            this.SyncState = BaseDoorOffLine.SyncStateDefaultValue;
            // Without this call a freshly constructed instance would report `HasChanges` as true,
            // because of the flags raised by the defaults above. `ResetState` is virtual, so a
            // derived override runs here before the derived constructor body.
            ResetState();
        }

        /// <summary>
        /// Resets the Data Entity state which clears all isDirty flags.
        /// </summary>
        public override void ResetState() 
        {
            // The base reset runs first, and then every flag this class owns is cleared, so
            // `HasChanges` becomes false.
            base.ResetState();
            this.IsValid_IsDirty = false;
            this.DisplayName_IsDirty = false;
            this.Notes_IsDirty = false;
            this.HWId_IsDirty = false;
            this.HWState_IsDirty = false;
            this.ModuleId_IsDirty = false;
            this.Enable_IsDirty = false;
            this.ValidePeriod_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.UnusedEntityFlags_IsDirty = false;
            this.UnusedOptions_IsDirty = false;
            // Clearing this flag does not touch the stored array, which keeps whatever reference
            // was last assigned.
            this.ConfigPadding_IsDirty = false;
            this.SyncState_IsDirty = false;
        }
        #endregion Constructor

        #region DomainModelHWMapping

        public override UInt16 GetHWEntityType() 
        {
            // The type code is a constant, the same for every instance, and this entity reports it
            // to the hardware mapping.
            return 82;
        }
        #endregion DomainModelHWMapping


    }

    #endregion EntityClass
}
