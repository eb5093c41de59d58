/*
 * Tracks, for one hardware-bound module entity type, a set of identity, count, index and version
 * fields, and whether each has changed since the last reset. Every setter compares the new value
 * with its backing field and raises that field's private dirty flag only on a real change.
 * HasChanges ORs the fourteen flags and ResetState clears them. The constructor loads the shared
 * static defaults and then calls ResetState, so a new instance starts with no changes reported.
 * Unsigned properties are stored in signed backing fields, and each has an AsSigned twin that
 * shares the same field and flag, so writing through either view marks the same change.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// A table that need to be synchronized with the physical ATbus unit.  
    /// </summary>
    [DataContract]
    public abstract class BaseModuleEntityTypeInfo : BaseEntity, IHWBoundEntity, IModuleId
    {
        #region Constructors...

        /// <summary>
        /// Assigns ten fields from the static defaults. ModuleId, RecordCount, MaxIndex and
        /// MaxIndexUsed are not assigned and keep their zero or Guid.Empty values.
        /// </summary>
        public BaseModuleEntityTypeInfo()
        {
            HWId = HWIdDefaultValue;
            HWState = HWStateDefaultValue;
            ModuleVersion = ModuleVersionDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            RestoredFromDatabase = RestoredFromDatabaseDefaultValue;
            ForceWriteToModule = ForceWriteToModuleDefaultValue;
            SyncState = SyncStateDefaultValue;
            StatusModuleVersion = StatusModuleVersionDefaultValue;
            StatusLastSyncVersion = StatusLastSyncVersionDefaultValue;

            // Must run after the assignments above, because any default that differs from its
            // field's initial value raises that field's flag. ResetState is virtual, so an
            // override in a derived class runs here before that class's own constructor body has
            // executed.
            ResetState();
        }

        #endregion

        #region Default values...

        /// <summary>
        /// These defaults are public mutable statics shared by every instance. Changing one affects
        /// every instance constructed afterwards but leaves existing instances unchanged.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = 0;

        /// <summary>
        /// With the values shown, HWState's 1 is the only default that differs from its backing
        /// field's initial zero. It is therefore the one assignment in the constructor that raises
        /// a flag, which the ResetState call then clears.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        [DataMember]
        public static uint ModuleVersionDefaultValue = 0;

        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        [DataMember]
        public static bool RestoredFromDatabaseDefaultValue = false;

        [DataMember]
        public static bool ForceWriteToModuleDefaultValue = false;

        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        [DataMember]
        public static uint StatusModuleVersionDefaultValue = 0;

        [DataMember]
        public static uint StatusLastSyncVersionDefaultValue = 0;

        #endregion

        #region Public properties...

        /// <summary>
        /// Every tracked property follows this pattern: assigning the value already held leaves the
        /// flag untouched. Setting HWId to 0 on a new instance reports no change, while setting it
        /// to 5 marks it dirty. The flag stays set even if the old value is later written back.
        /// </summary>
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
        private int m_HWId;

        /// <summary>
        /// The setter is private, so only this class's property setters can raise the flag and only
        /// ResetState clears it.
        /// </summary>
        [DataMember]
        public virtual Boolean HWId_IsDirty
        {
            get;
            private set;
        }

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
        private byte m_HWState;

        [DataMember]
        public virtual Boolean HWState_IsDirty
        {
            get;
            private set;
        }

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
        private Guid m_ModuleId;

        [DataMember]
        public virtual Boolean ModuleId_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Exposes the signed 16-bit backing field as unsigned through casts that reinterpret the
        /// bits in the default unchecked context. Setting 65535 stores -1, and reading returns
        /// 65535 again. The comparison uses the same cast, so a value that maps to the bits already
        /// stored counts as no change.
        /// </summary>
        [DataMember]
        public virtual UInt16 RecordCount
        {
            get 
            { 
                return (UInt16)m_RecordCount; 
            }
            set
            {
                if (m_RecordCount != (Int16)value)
                {
                    m_RecordCount = (Int16)value;
                    RecordCount_IsDirty = true;
                }
            }
        }
        private Int16 m_RecordCount;

        /// <summary>
        /// Signed view of the same field. RecordCountAsSigned = -1 and RecordCount = 65535 hold the
        /// same stored value, and writing either one sets RecordCount_IsDirty.
        /// </summary>
        public virtual Int16 RecordCountAsSigned
        {
            get 
            { 
                return m_RecordCount; 
            }
            set
            {
                if (m_RecordCount != value)
                {
                    m_RecordCount = value;
                    RecordCount_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual Boolean RecordCount_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Uses the same bit-reinterpreting scheme at 32 bits. 4294967295 is stored as -1, and
        /// MaxIndexAsSigned then reads -1. Values up to 2147483647 read the same through both
        /// views.
        /// </summary>
        [DataMember]
        public virtual UInt32 MaxIndex
        {
            get 
            { 
                return (UInt32)m_MaxIndex; 
            }
            set
            {
                if (m_MaxIndex != (Int32)value)
                {
                    m_MaxIndex = (Int32)value;
                    MaxIndex_IsDirty = true;
                }
            }
        }
        private Int32 m_MaxIndex;

        public virtual Int32 MaxIndexAsSigned
        {
            get 
            { 
                return m_MaxIndex; 
            }
            set
            {
                if (m_MaxIndex != value)
                {
                    m_MaxIndex = value;
                    MaxIndex_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual Boolean MaxIndex_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Stored the same way as MaxIndex, so MaxIndexUsed and MaxIndexUsedAsSigned are two views
        /// of one Int32 field with one shared flag.
        /// </summary>
        [DataMember]
        public virtual UInt32 MaxIndexUsed
        {
            get 
            { 
                return (UInt32)m_MaxIndexUsed; 
            }
            set
            {
                if (m_MaxIndexUsed != (Int32)value)
                {
                    m_MaxIndexUsed = (Int32)value;
                    MaxIndexUsed_IsDirty = true;
                }
            }
        }
        private Int32 m_MaxIndexUsed;

        public virtual Int32 MaxIndexUsedAsSigned
        {
            get 
            { 
                return m_MaxIndexUsed; 
            }
            set
            {
                if (m_MaxIndexUsed != value)
                {
                    m_MaxIndexUsed = value;
                    MaxIndexUsed_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual Boolean MaxIndexUsed_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// The five version fields (ModuleVersion, LastSyncVersion, CurrentVersion,
        /// StatusModuleVersion, StatusLastSyncVersion) all use this unsigned-over-signed storage. A
        /// change through either view of one of them sets that field's single flag.
        /// </summary>
        [DataMember]
        public virtual UInt32 ModuleVersion
        {
            get 
            { 
                return (UInt32)m_ModuleVersion; 
            }
            set
            {
                if (m_ModuleVersion != (Int32)value)
                {
                    m_ModuleVersion = (Int32)value;
                    ModuleVersion_IsDirty = true;
                }
            }
        }
        private Int32 m_ModuleVersion;

        public virtual Int32 ModuleVersionAsSigned
        {
            get 
            { 
                return m_ModuleVersion; 
            }
            set
            {
                if (m_ModuleVersion != value)
                {
                    m_ModuleVersion = value;
                    ModuleVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual Boolean ModuleVersion_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual UInt32 LastSyncVersion
        {
            get 
            { 
                return (UInt32)m_LastSyncVersion; 
            }
            set
            {
                if (m_LastSyncVersion != (Int32)value)
                {
                    m_LastSyncVersion = (Int32)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }
        private Int32 m_LastSyncVersion;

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
        public virtual Boolean LastSyncVersion_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual UInt32 CurrentVersion
        {
            get 
            { 
                return (UInt32)m_CurrentVersion; 
            }
            set
            {
                if (m_CurrentVersion != (Int32)value)
                {
                    m_CurrentVersion = (Int32)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }
        private Int32 m_CurrentVersion;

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
        public virtual Boolean CurrentVersion_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// The Boolean and byte properties are stored without casts but follow the same
        /// compare-then-flag rule.
        /// </summary>
        [DataMember]
        public virtual Boolean RestoredFromDatabase
        {
            get 
            { 
                return m_RestoredFromDatabase; 
            }
            set
            {
                if (m_RestoredFromDatabase != value)
                {
                    m_RestoredFromDatabase = value;
                    RestoredFromDatabase_IsDirty = true;
                }
            }
        }
        private Boolean m_RestoredFromDatabase;

        [DataMember]
        public virtual Boolean RestoredFromDatabase_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual Boolean ForceWriteToModule
        {
            get 
            { 
                return m_ForceWriteToModule; 
            }
            set
            {
                if (m_ForceWriteToModule != value)
                {
                    m_ForceWriteToModule = value;
                    ForceWriteToModule_IsDirty = true;
                }
            }
        }
        private Boolean m_ForceWriteToModule;

        [DataMember]
        public virtual Boolean ForceWriteToModule_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Its default of 0 equals the backing byte's initial value, so the constructor's
        /// assignment never raises SyncState_IsDirty. The same holds for every default of 0 or
        /// false shown above.
        /// </summary>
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
        private byte m_SyncState;

        [DataMember]
        public virtual Boolean SyncState_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual UInt32 StatusModuleVersion
        {
            get 
            { 
                return (UInt32)m_StatusModuleVersion; 
            }
            set
            {
                if (m_StatusModuleVersion != (Int32)value)
                {
                    m_StatusModuleVersion = (Int32)value;
                    StatusModuleVersion_IsDirty = true;
                }
            }
        }
        private Int32 m_StatusModuleVersion;

        public virtual Int32 StatusModuleVersionAsSigned
        {
            get 
            { 
                return m_StatusModuleVersion; 
            }
            set
            {
                if (m_StatusModuleVersion != value)
                {
                    m_StatusModuleVersion = value;
                    StatusModuleVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual Boolean StatusModuleVersion_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual UInt32 StatusLastSyncVersion
        {
            get 
            { 
                return (UInt32)m_StatusLastSyncVersion; 
            }
            set
            {
                if (m_StatusLastSyncVersion != (Int32)value)
                {
                    m_StatusLastSyncVersion = (Int32)value;
                    StatusLastSyncVersion_IsDirty = true;
                }
            }
        }
        private Int32 m_StatusLastSyncVersion;

        public virtual Int32 StatusLastSyncVersionAsSigned
        {
            get 
            { 
                return m_StatusLastSyncVersion; 
            }
            set
            {
                if (m_StatusLastSyncVersion != value)
                {
                    m_StatusLastSyncVersion = value;
                    StatusLastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual Boolean StatusLastSyncVersion_IsDirty
        {
            get;
            private set;
        }

        #endregion

        #region Overrides...

        /// <summary>
        /// Reports only the fourteen flags declared in this class; base.HasChanges is not
        /// consulted. Becomes true as soon as any one tracked field has changed since the last
        /// ResetState.
        /// </summary>
        public override Boolean HasChanges
        {
            get
            {
                return HWId_IsDirty
                    || HWState_IsDirty
                    || ModuleId_IsDirty
                    || RecordCount_IsDirty
                    || MaxIndex_IsDirty
                    || MaxIndexUsed_IsDirty
                    || ModuleVersion_IsDirty
                    || LastSyncVersion_IsDirty
                    || CurrentVersion_IsDirty
                    || RestoredFromDatabase_IsDirty
                    || ForceWriteToModule_IsDirty
                    || SyncState_IsDirty
                    || StatusModuleVersion_IsDirty
                    || StatusLastSyncVersion_IsDirty;
            }
        }

        /// <summary>
        /// Calls the base reset first, then clears every flag that HasChanges reads, so HasChanges
        /// is false right after this call. Field values are left as they are; only the change
        /// markers are cleared.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

            HWId_IsDirty = false;
             HWState_IsDirty = false;
             ModuleId_IsDirty = false;
             RecordCount_IsDirty = false;
             MaxIndex_IsDirty = false;
             MaxIndexUsed_IsDirty = false;
             ModuleVersion_IsDirty = false;
             LastSyncVersion_IsDirty = false;
             CurrentVersion_IsDirty = false;
             RestoredFromDatabase_IsDirty = false;
             ForceWriteToModule_IsDirty = false;
             SyncState_IsDirty = false;
             StatusModuleVersion_IsDirty = false;
             StatusLastSyncVersion_IsDirty = false;
        }

        #endregion
    }
}
