namespace Dralelin.Core
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Entity for a single hardware input.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public abstract class BaseInput : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        
        private bool m_IsValid;
        
        private string m_DisplayName;
        
        private string m_Notes;
        
        private bool m_IsNormallyOpen;
        
        /// <summary>
        /// The debounce delays, versions and padding-free numeric fields are stored signed and
        /// exposed both as unsigned and as signed properties. Each pair shares one backing field
        /// and one dirty flag.
        /// </summary>
        private int m_DebounceOpenDelay;
        
        private int m_DebounceCloseDelay;
        
        private int m_HWId;
        
        private byte m_HWState;
        
        private System.Guid m_ModuleId;
        
        private System.Guid m_InputConnectionModelId;
        
        private short m_ScheduleId;
        
        private short m_SelfBypassDelaySec;
        
        private int m_LastSyncVersion;
        
        private int m_CurrentVersion;
        
        private int m_HWLastSyncVersion;
        
        private int m_HWCurrentVersion;
        
        /// <summary>
        /// Every field has a matching _IsDirty flag. Any field added here must also be added to
        /// HasChanges and ResetState, or its changes will go unreported or never be cleared.
        /// </summary>
        private byte m_UnusedEntityFlags;
        
        private byte m_UnusedOptions;
        
        private byte[] m_ConfigPadding;
        
        private byte[] m_HWConfigPadding;
        
        private byte m_SyncState;
        
        /// <summary>
        /// The defaults are mutable statics. Changing one at runtime alters every BaseInput
        /// constructed afterwards, across all callers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool IsValidDefaultValue = true;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool IsNormallyOpenDefaultValue = false;
        
        /// <summary>
        /// This is declared as uint while the backing field is int. The constructor goes through
        /// the uint setter, so 100 is stored unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static uint DebounceOpenDelayDefaultValue = 100;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static uint DebounceCloseDelayDefaultValue = 100;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static int HWIdDefaultValue = 0;
        
        /// <summary>
        /// HWState defaults to 1 rather than 0, so a new input does not start with its state field
        /// at zero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static byte HWStateDefaultValue = 1;
        
        /// <summary>
        /// These ushort defaults go through the short-backed setters. Any value above 32767 would
        /// be stored as a negative short but still read back unchanged through the ushort property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static ushort ScheduleIdDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static ushort SelfBypassDelaySecDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static uint LastSyncVersionDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static uint CurrentVersionDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static uint HWLastSyncVersionDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static uint HWCurrentVersionDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static byte UnusedEntityFlagsDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static byte UnusedOptionsDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static byte SyncStateDefaultValue = 0;
        
        /// <summary>
        /// There are no comments for IsValid in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsValid
        {
            get
            {
                return this.m_IsValid;
            }
            set
            {
                if ((this.m_IsValid != value))
                {
                    this.m_IsValid = value;
                    this.IsValid_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for IsValid_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsValid_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for DisplayName in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string DisplayName
        {
            get
            {
                return this.m_DisplayName;
            }
            set
            {
                // String comparison here is by value, so assigning an equal string held in a
                // different instance does not mark the field dirty. Changing between null and an
                // empty string does count as a change.
                if ((this.m_DisplayName != value))
                {
                    this.m_DisplayName = value;
                    this.DisplayName_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DisplayName_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool DisplayName_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for Notes in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string Notes
        {
            get
            {
                return this.m_Notes;
            }
            set
            {
                if ((this.m_Notes != value))
                {
                    this.m_Notes = value;
                    this.Notes_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Notes_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool Notes_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for IsNormallyOpen in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsNormallyOpen
        {
            get
            {
                return this.m_IsNormallyOpen;
            }
            set
            {
                if ((this.m_IsNormallyOpen != value))
                {
                    this.m_IsNormallyOpen = value;
                    this.IsNormallyOpen_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for IsNormallyOpen_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsNormallyOpen_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for DebounceOpenDelay in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint DebounceOpenDelay
        {
            get
            {
                // Reinterprets the stored int, so a value written through the signed setter as -1
                // reads back here as 4294967295.
                return ((uint)(this.m_DebounceOpenDelay));
            }
            set
            {
                // Unsigned and signed writes are compared on the same int field. An equal bit
                // pattern written through either property is not counted as a change.
                if ((this.m_DebounceOpenDelay != ((int)(value))))
                {
                    this.m_DebounceOpenDelay = ((int)(value));
                    this.DebounceOpenDelay_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DebounceOpenDelayAsSigned in the schema.
        /// </summary>
        public virtual int DebounceOpenDelayAsSigned
        {
            get
            {
                return this.m_DebounceOpenDelay;
            }
            set
            {
                if ((this.m_DebounceOpenDelay != value))
                {
                    this.m_DebounceOpenDelay = value;
                    this.DebounceOpenDelay_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DebounceOpenDelay_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool DebounceOpenDelay_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for DebounceCloseDelay in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint DebounceCloseDelay
        {
            get
            {
                return ((uint)(this.m_DebounceCloseDelay));
            }
            set
            {
                if ((this.m_DebounceCloseDelay != ((int)(value))))
                {
                    this.m_DebounceCloseDelay = ((int)(value));
                    this.DebounceCloseDelay_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DebounceCloseDelayAsSigned in the schema.
        /// </summary>
        public virtual int DebounceCloseDelayAsSigned
        {
            get
            {
                return this.m_DebounceCloseDelay;
            }
            set
            {
                if ((this.m_DebounceCloseDelay != value))
                {
                    this.m_DebounceCloseDelay = value;
                    this.DebounceCloseDelay_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DebounceCloseDelay_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool DebounceCloseDelay_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for HWId in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int HWId
        {
            get
            {
                return this.m_HWId;
            }
            set
            {
                if ((this.m_HWId != value))
                {
                    this.m_HWId = value;
                    this.HWId_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HWId_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool HWId_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for HWState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte HWState
        {
            get
            {
                return this.m_HWState;
            }
            set
            {
                if ((this.m_HWState != value))
                {
                    this.m_HWState = value;
                    this.HWState_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HWState_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool HWState_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for ModuleId in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Guid ModuleId
        {
            get
            {
                return this.m_ModuleId;
            }
            set
            {
                if ((this.m_ModuleId != value))
                {
                    this.m_ModuleId = value;
                    this.ModuleId_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ModuleId_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool ModuleId_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for InputConnectionModelId in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Guid InputConnectionModelId
        {
            get
            {
                return this.m_InputConnectionModelId;
            }
            set
            {
                if ((this.m_InputConnectionModelId != value))
                {
                    this.m_InputConnectionModelId = value;
                    this.InputConnectionModelId_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for InputConnectionModelId_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool InputConnectionModelId_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for ScheduleId in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual ushort ScheduleId
        {
            get
            {
                // Reinterprets the short's bits as a ushort. For example, a stored -1 is returned
                // as 65535.
                return ((ushort)(this.m_ScheduleId));
            }
            set
            {
                if ((this.m_ScheduleId != ((short)(value))))
                {
                    this.m_ScheduleId = ((short)(value));
                    this.ScheduleId_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleIdAsSigned in the schema.
        /// </summary>
        public virtual short ScheduleIdAsSigned
        {
            get
            {
                return this.m_ScheduleId;
            }
            set
            {
                if ((this.m_ScheduleId != value))
                {
                    this.m_ScheduleId = value;
                    this.ScheduleId_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleId_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool ScheduleId_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for SelfBypassDelaySec in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual ushort SelfBypassDelaySec
        {
            get
            {
                return ((ushort)(this.m_SelfBypassDelaySec));
            }
            set
            {
                if ((this.m_SelfBypassDelaySec != ((short)(value))))
                {
                    this.m_SelfBypassDelaySec = ((short)(value));
                    this.SelfBypassDelaySec_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for SelfBypassDelaySecAsSigned in the schema.
        /// </summary>
        public virtual short SelfBypassDelaySecAsSigned
        {
            get
            {
                return this.m_SelfBypassDelaySec;
            }
            set
            {
                if ((this.m_SelfBypassDelaySec != value))
                {
                    this.m_SelfBypassDelaySec = value;
                    this.SelfBypassDelaySec_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for SelfBypassDelaySec_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool SelfBypassDelaySec_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for LastSyncVersion in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint LastSyncVersion
        {
            get
            {
                return ((uint)(this.m_LastSyncVersion));
            }
            set
            {
                if ((this.m_LastSyncVersion != ((int)(value))))
                {
                    this.m_LastSyncVersion = ((int)(value));
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for LastSyncVersionAsSigned in the schema.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get
            {
                return this.m_LastSyncVersion;
            }
            set
            {
                if ((this.m_LastSyncVersion != value))
                {
                    this.m_LastSyncVersion = value;
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for LastSyncVersion_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool LastSyncVersion_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for CurrentVersion in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint CurrentVersion
        {
            get
            {
                return ((uint)(this.m_CurrentVersion));
            }
            set
            {
                if ((this.m_CurrentVersion != ((int)(value))))
                {
                    this.m_CurrentVersion = ((int)(value));
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for CurrentVersionAsSigned in the schema.
        /// </summary>
        public virtual int CurrentVersionAsSigned
        {
            get
            {
                return this.m_CurrentVersion;
            }
            set
            {
                if ((this.m_CurrentVersion != value))
                {
                    this.m_CurrentVersion = value;
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for CurrentVersion_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool CurrentVersion_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for HWLastSyncVersion in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint HWLastSyncVersion
        {
            get
            {
                return ((uint)(this.m_HWLastSyncVersion));
            }
            set
            {
                if ((this.m_HWLastSyncVersion != ((int)(value))))
                {
                    this.m_HWLastSyncVersion = ((int)(value));
                    this.HWLastSyncVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HWLastSyncVersionAsSigned in the schema.
        /// </summary>
        public virtual int HWLastSyncVersionAsSigned
        {
            get
            {
                return this.m_HWLastSyncVersion;
            }
            set
            {
                if ((this.m_HWLastSyncVersion != value))
                {
                    this.m_HWLastSyncVersion = value;
                    this.HWLastSyncVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HWLastSyncVersion_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool HWLastSyncVersion_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for HWCurrentVersion in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint HWCurrentVersion
        {
            get
            {
                return ((uint)(this.m_HWCurrentVersion));
            }
            set
            {
                if ((this.m_HWCurrentVersion != ((int)(value))))
                {
                    this.m_HWCurrentVersion = ((int)(value));
                    this.HWCurrentVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HWCurrentVersionAsSigned in the schema.
        /// </summary>
        public virtual int HWCurrentVersionAsSigned
        {
            get
            {
                return this.m_HWCurrentVersion;
            }
            set
            {
                if ((this.m_HWCurrentVersion != value))
                {
                    this.m_HWCurrentVersion = value;
                    this.HWCurrentVersion_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HWCurrentVersion_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool HWCurrentVersion_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for UnusedEntityFlags in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte UnusedEntityFlags
        {
            get
            {
                return this.m_UnusedEntityFlags;
            }
            set
            {
                if ((this.m_UnusedEntityFlags != value))
                {
                    this.m_UnusedEntityFlags = value;
                    this.UnusedEntityFlags_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for UnusedEntityFlags_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool UnusedEntityFlags_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for UnusedOptions in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte UnusedOptions
        {
            get
            {
                return this.m_UnusedOptions;
            }
            set
            {
                if ((this.m_UnusedOptions != value))
                {
                    this.m_UnusedOptions = value;
                    this.UnusedOptions_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for UnusedOptions_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool UnusedOptions_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for ConfigPadding in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte[] ConfigPadding
        {
            get
            {
                return this.m_ConfigPadding;
            }
            set
            {
                // Any assignment where either the old or the new array is null counts as a change,
                // including assigning null over a field that is already null.
                if (((this.m_ConfigPadding == null) 
                            || (value == null)))
                {
                    this.ConfigPadding_IsDirty = true;
                }
                else
                {
                    // Arrays of equal length are compared element by element, so an array with the
                    // same contents in a new instance is not flagged. A different length is always
                    // a change.
                    if ((this.m_ConfigPadding.Length == value.Length))
                    {
                        // The comparison walks from the last byte to the first and stops at the
                        // first difference it finds.
                        for (int i = (value.Length - 1); (i >= 0); i = (i - 1))
                        {
                            if ((this.m_ConfigPadding[i] != value[i]))
                            {
                                this.ConfigPadding_IsDirty = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        this.ConfigPadding_IsDirty = true;
                    }
                }
                // The reference is always stored, even when no change is detected. The caller's
                // array is kept as-is rather than copied, so editing it later changes this field
                // without raising the dirty flag.
                this.m_ConfigPadding = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ConfigPadding_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool ConfigPadding_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for HWConfigPadding in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte[] HWConfigPadding
        {
            get
            {
                return this.m_HWConfigPadding;
            }
            set
            {
                // Same dirty rules as ConfigPadding: either side null counts as a change, equal
                // lengths are compared byte by byte, and any other length difference counts as a
                // change.
                if (((this.m_HWConfigPadding == null) 
                            || (value == null)))
                {
                    this.HWConfigPadding_IsDirty = true;
                }
                else
                {
                    if ((this.m_HWConfigPadding.Length == value.Length))
                    {
                        for (int i = (value.Length - 1); (i >= 0); i = (i - 1))
                        {
                            if ((this.m_HWConfigPadding[i] != value[i]))
                            {
                                this.HWConfigPadding_IsDirty = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        this.HWConfigPadding_IsDirty = true;
                    }
                }
                // Stores the caller's array reference, so later edits to that array bypass change
                // tracking.
                this.m_HWConfigPadding = value;
            }
        }
        
        /// <summary>
        /// There are no comments for HWConfigPadding_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool HWConfigPadding_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for SyncState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte SyncState
        {
            get
            {
                return this.m_SyncState;
            }
            set
            {
                if ((this.m_SyncState != value))
                {
                    this.m_SyncState = value;
                    this.SyncState_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for SyncState_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool SyncState_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for HasChanges in the schema.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                // The leading false is just a starting point and has no effect. The result is true
                // if any of the 21 field flags is set, and base-class state is not consulted here.
                return ((((((((((((((((((((((false || this.IsValid_IsDirty) 
                            || this.DisplayName_IsDirty) 
                            || this.Notes_IsDirty) 
                            || this.IsNormallyOpen_IsDirty) 
                            || this.DebounceOpenDelay_IsDirty) 
                            || this.DebounceCloseDelay_IsDirty) 
                            || this.HWId_IsDirty) 
                            || this.HWState_IsDirty) 
                            || this.ModuleId_IsDirty) 
                            || this.InputConnectionModelId_IsDirty) 
                            || this.ScheduleId_IsDirty) 
                            || this.SelfBypassDelaySec_IsDirty) 
                            || this.LastSyncVersion_IsDirty) 
                            || this.CurrentVersion_IsDirty) 
                            || this.HWLastSyncVersion_IsDirty) 
                            || this.HWCurrentVersion_IsDirty) 
                            || this.UnusedEntityFlags_IsDirty) 
                            || this.UnusedOptions_IsDirty) 
                            || this.ConfigPadding_IsDirty) 
                            || this.HWConfigPadding_IsDirty) 
                            || this.SyncState_IsDirty));
            }
        }
        
        /// <summary>
        /// There are no comments for BaseInput in the schema.
        /// </summary>
        public BaseInput()
        {
            this.IsValid = IsValidDefaultValue;
            this.IsNormallyOpen = IsNormallyOpenDefaultValue;
            this.DebounceOpenDelay = DebounceOpenDelayDefaultValue;
            this.DebounceCloseDelay = DebounceCloseDelayDefaultValue;
            this.HWId = HWIdDefaultValue;
            this.HWState = HWStateDefaultValue;
            this.ScheduleId = ScheduleIdDefaultValue;
            this.SelfBypassDelaySec = SelfBypassDelaySecDefaultValue;
            this.LastSyncVersion = LastSyncVersionDefaultValue;
            this.CurrentVersion = CurrentVersionDefaultValue;
            this.HWLastSyncVersion = HWLastSyncVersionDefaultValue;
            this.HWCurrentVersion = HWCurrentVersionDefaultValue;
            this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            this.UnusedOptions = UnusedOptionsDefaultValue;
            this.SyncState = SyncStateDefaultValue;
            // This must be the last step in the constructor, so that the default assignments above
            // do not show up as pending changes.
            this.ResetState();
        }
        
        /// <summary>
        /// There are no comments for ResetState in the schema.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            this.IsValid_IsDirty = false;
            this.DisplayName_IsDirty = false;
            this.Notes_IsDirty = false;
            this.IsNormallyOpen_IsDirty = false;
            this.DebounceOpenDelay_IsDirty = false;
            this.DebounceCloseDelay_IsDirty = false;
            this.HWId_IsDirty = false;
            this.HWState_IsDirty = false;
            this.ModuleId_IsDirty = false;
            this.InputConnectionModelId_IsDirty = false;
            this.ScheduleId_IsDirty = false;
            this.SelfBypassDelaySec_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.HWLastSyncVersion_IsDirty = false;
            this.HWCurrentVersion_IsDirty = false;
            this.UnusedEntityFlags_IsDirty = false;
            this.UnusedOptions_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.HWConfigPadding_IsDirty = false;
            this.SyncState_IsDirty = false;
        }
        
        /// <summary>
        /// Gets the HW entity type for this entity object
        /// </summary>
        public override ushort GetHWEntityType()
        {
            // Fixed HW entity type for every input.
            return 9;
        }
    }
    
    /// <summary>
    /// Entity for a single hardware input.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Input))]
    public class Input : BaseInput, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// There are no comments for InputConnectionModelId in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public override System.Guid InputConnectionModelId
        {
            get
            {
                // The check uses IDBEntityProvider but the call then casts the instance to
                // IDBEntityProviderQuery. A provider that does not implement that interface makes
                // the getter throw InvalidCastException.
                if (((base.InputConnectionModelId == System.Guid.Empty) 
                            && (ServiceLocator.Get<IDBEntityProvider>() != null)))
                {
                    System.Collections.Generic.List<InputConnectionModel> lAvailableSet = ((IDBEntityProviderQuery)(ServiceLocator.Get<IDBEntityProvider>())).GetAll<InputConnectionModel>();
                    // A null or empty list leaves the id at Guid.Empty, and the lookup is repeated
                    // on every later read until a model exists.
                    if (((lAvailableSet != null) 
                                && (lAvailableSet.Count > 0)))
                    {
                        // Assigning through the base setter marks InputConnectionModelId dirty, so
                        // merely reading the property can make HasChanges true.
                        base.InputConnectionModelId = lAvailableSet[0].Id;
                    }
                }
                return base.InputConnectionModelId;
            }
            set
            {
                base.InputConnectionModelId = value;
            }
        }
    }
}
