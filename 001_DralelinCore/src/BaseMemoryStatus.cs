/*
 * Stores a set of status values (a file-system error code, several sizes and counts) together with
 * identity, sync-version and sync-state fields, tracking per field whether each has changed since
 * the last reset. Each setter compares the new value with the stored one and raises that field's
 * _IsDirty flag only on a real change. Only ResetState lowers the flags, and HasChanges ORs all
 * fourteen of them. The constructor assigns the static defaults through the setters and then calls
 * ResetState, so a new instance starts with no raised flags. Every UInt32 value is held in a
 * signed int shared with an AsSigned twin.
 */
namespace Dralelin.Core
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Abstract base with no Notes field and no IStandardEntity, unlike the timer base;
    /// MemoryStatus derives from it and overrides its change reporting.
    /// </summary>
    [DataContract]
    public abstract class BaseMemoryStatus : BaseEntity,
        IHWBoundEntity,
        IModuleId,
        ILabeledEntity
    {
        #region DisplayName

        /// <summary>
        /// Not assigned by the constructor, so DisplayName starts null; string inequality compares
        /// contents, so an equal string does not mark it dirty.
        /// </summary>
        private string m_DisplayName;

        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

        #endregion // DisplayName

        #region HWState

        private byte m_HWState;

        [DataMember]
        public virtual byte HWState 
        { 
            get { return m_HWState; } 
            set 
            { 
                // Assigning the value already stored leaves HWState_IsDirty as it is; once raised,
                // the flag stays raised until ResetState.
                if (m_HWState != value)
                {
                    m_HWState = value;
                    HWState_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A default of 1 against a field that starts at 0, so the constructor's assignment raises
        /// HWState_IsDirty and relies on ResetState to clear it.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        #endregion // HWState

        #region HWId

        private int m_HWId;

        [DataMember]
        public virtual int HWId 
        { 
            get { return m_HWId; } 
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
        /// Unlike the timer base, whose default is -1, this default is 0 and equals the field's
        /// starting value, so the constructor's assignment does not raise HWId_IsDirty.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = 0;

        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        #endregion // HWId

        #region FileSystemError

        /// <summary>
        /// The UInt32 FileSystemError lives in this signed int; FileSystemError and
        /// FileSystemErrorAsSigned reinterpret the same bits and raise the same flag.
        /// </summary>
        private int m_FileSystemError;

        [DataMember]
        public virtual UInt32 FileSystemError 
        { 
            get { return (UInt32)m_FileSystemError;  } 
            set 
            {
                // The comparison runs on the signed form so both views agree on what is a change;
                // in the default unchecked context a code such as 4294967295 is stored as -1.
                if (m_FileSystemError != (int)value)
                {
                    m_FileSystemError = (int)value;
                    FileSystemError_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Not a DataMember, so serialization carries only the unsigned form; writing -1 here makes
        /// FileSystemError read 4294967295.
        /// </summary>
        public virtual int FileSystemErrorAsSigned
        {
            get { return m_FileSystemError; }
            set
            {
                if (m_FileSystemError != value)
                {
                    m_FileSystemError = value;
                    FileSystemError_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 FileSystemErrorDefaultValue = 0;

        [DataMember]
        public virtual bool FileSystemError_IsDirty { get; private set; }

        #endregion // FileSystemError

        #region SizeRemaining

        /// <summary>
        /// Shared by SizeRemaining and SizeRemainingAsSigned, which raise one flag.
        /// </summary>
        private int m_SizeRemaining;

        [DataMember]
        public virtual UInt32 SizeRemaining 
        { 
            get { return (UInt32)m_SizeRemaining; } 
            set 
            {
                if (m_SizeRemaining != (int)value)
                {
                    // Values above int.MaxValue wrap in the default unchecked context, so only the
                    // unsigned getter gives back the value that was set.
                    m_SizeRemaining = (int)value;
                    SizeRemaining_IsDirty = true;
                }
            }
        }

        public virtual int SizeRemainingAsSigned
        {
            get { return m_SizeRemaining; }
            set
            {
                if (m_SizeRemaining != value)
                {
                    m_SizeRemaining = value;
                    SizeRemaining_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 SizeRemainingDefaultValue = 0;

        [DataMember]
        public virtual bool SizeRemaining_IsDirty { get; private set; }

        #endregion // SizeRemaining

        #region SizeTotal

        /// <summary>
        /// Storage for SizeTotal: a total of 3000000000 is kept as -1294967296 and read back as
        /// 3000000000 through SizeTotal, but as -1294967296 through SizeTotalAsSigned.
        /// </summary>
        private int m_SizeTotal;

        [DataMember]
        public virtual UInt32 SizeTotal 
        { 
            get { return (UInt32)m_SizeTotal; } 
            set 
            {
                if (m_SizeTotal != (int)value)
                {
                    m_SizeTotal = (int)value;
                    SizeTotal_IsDirty = true;
                }
            }
        }

        public virtual int SizeTotalAsSigned
        {
            get { return m_SizeTotal; }
            set
            {
                if (m_SizeTotal != value)
                {
                    m_SizeTotal = value;
                    SizeTotal_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 SizeTotalDefaultValue = 0;

        [DataMember]
        public virtual bool SizeTotal_IsDirty { get; private set; }

        #endregion // SizeTotal

        #region SizeOfSector

        /// <summary>
        /// Shared by SizeOfSector and SizeOfSectorAsSigned, with the same bit reinterpretation and
        /// one flag.
        /// </summary>
        private int m_SizeOfSector;

        [DataMember]
        public virtual UInt32 SizeOfSector 
        { 
            get { return (UInt32)m_SizeOfSector; } 
            set 
            {
                if (m_SizeOfSector != (int)value)
                {
                    m_SizeOfSector = (int)value;
                    SizeOfSector_IsDirty = true;
                }
            }
        }

        public virtual int SizeOfSectorAsSigned
        {
            get { return m_SizeOfSector; }
            set
            {
                if (m_SizeOfSector != value)
                {
                    m_SizeOfSector = value;
                    SizeOfSector_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 SizeOfSectorDefaultValue = 0;

        [DataMember]
        public virtual bool SizeOfSector_IsDirty { get; private set; }

        #endregion // SizeOfSector

        #region SizeOfCacheMemory

        /// <summary>
        /// Shared by SizeOfCacheMemory and SizeOfCacheMemoryAsSigned.
        /// </summary>
        private int m_SizeOfCacheMemory;

        [DataMember]
        public virtual UInt32 SizeOfCacheMemory 
        { 
            get { return (UInt32)m_SizeOfCacheMemory;    } 
            set 
            {
                if (m_SizeOfCacheMemory != (int)value)
                {
                    m_SizeOfCacheMemory = (int)value;
                    SizeOfCacheMemory_IsDirty = true;
                }
            }
        }

        public virtual int SizeOfCacheMemoryAsSigned
        {
            get { return m_SizeOfCacheMemory; }
            set
            {
                if (m_SizeOfCacheMemory != value)
                {
                    m_SizeOfCacheMemory = value;
                    SizeOfCacheMemory_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 SizeOfCacheMemoryDefaultValue = 0;

        [DataMember]
        public virtual bool SizeOfCacheMemory_IsDirty { get; private set; }

        #endregion // SizeOfCacheMemory

        #region MaxDirectory

        /// <summary>
        /// Shared by MaxDirectory and MaxDirectoryAsSigned; any value above 2147483647 written as
        /// unsigned reads negative through the signed view.
        /// </summary>
        private int m_MaxDirectory;

        [DataMember]
        public virtual UInt32 MaxDirectory 
        { 
            get { return (UInt32)m_MaxDirectory;   } 
            set 
            {
                if (m_MaxDirectory != (int)value)
                {
                    m_MaxDirectory = (int)value;
                    MaxDirectory_IsDirty = true;
                }
            }
        }

        public virtual int MaxDirectoryAsSigned
        {
            get { return m_MaxDirectory; }
            set
            {
                if (m_MaxDirectory != value)
                {
                    m_MaxDirectory = value;
                    MaxDirectory_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 MaxDirectoryDefaultValue = 0;

        [DataMember]
        public virtual bool MaxDirectory_IsDirty { get; private set; }

        #endregion // MaxDirectory

        #region NumHiddenSector

        /// <summary>
        /// Shared by NumHiddenSector and NumHiddenSectorAsSigned.
        /// </summary>
        private int m_NumHiddenSector;

        [DataMember]
        public virtual UInt32 NumHiddenSector 
        { 
            get { return (UInt32)m_NumHiddenSector; } 
            set 
            {
                if (m_NumHiddenSector != (int)value)
                {
                    m_NumHiddenSector = (int)value;
                    NumHiddenSector_IsDirty = true;
                }
            }
        }

        public virtual int NumHiddenSectorAsSigned
        {
            get { return m_NumHiddenSector; }
            set
            {
                if (m_NumHiddenSector != value)
                {
                    m_NumHiddenSector = value;
                    NumHiddenSector_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 NumHiddenSectorDefaultValue = 0;

        [DataMember]
        public virtual bool NumHiddenSector_IsDirty { get; private set; }

        #endregion // NumHiddenSector

        #region ModuleId

        /// <summary>
        /// Never assigned by the constructor, so it stays Guid.Empty until set; Guid inequality
        /// compares values, so assigning an equal Guid is no change.
        /// </summary>
        private Guid m_ModuleId;

        [DataMember]
        public virtual Guid ModuleId
        {
            get { return m_ModuleId; }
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

        #endregion // ModuleId

        #region LastSyncVersion

        /// <summary>
        /// Signed storage for LastSyncVersion, read and written by both its unsigned and AsSigned
        /// views.
        /// </summary>
        private int m_LastSyncVersion;

        [DataMember]
        public virtual UInt32 LastSyncVersion 
        { 
            get { return (UInt32)m_LastSyncVersion; } 
            set 
            {
                if (m_LastSyncVersion != (int)value)
                {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        public virtual int LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion; }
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
        public static UInt32 LastSyncVersionDefaultValue = 0;

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        #endregion // LastSyncVersion

        #region CurrentVersion

        /// <summary>
        /// Signed storage for CurrentVersion, shared by CurrentVersion and CurrentVersionAsSigned.
        /// </summary>
        private int m_CurrentVersion;

        [DataMember]
        public virtual UInt32 CurrentVersion 
        { 
            get { return (UInt32)m_CurrentVersion;    } 
            set 
            {
                if (m_CurrentVersion != (int)value)
                {
                    m_CurrentVersion = (int)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        public virtual int CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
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
        public static UInt32 CurrentVersionDefaultValue = 0;

        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        #endregion // CurrentVersion

        #region SyncState

        private byte m_SyncState;

        [DataMember]
        public virtual byte SyncState 
        { 
            get { return m_SyncState; } 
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
        /// Equals the byte default, so the constructor's assignment of SyncState does not raise its
        /// flag.
        /// </summary>
        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

        #endregion // SyncState

        #region class config

        /// <summary>
        /// Built only from this class's fourteen flags, without consulting base.HasChanges;
        /// MemoryStatus replaces this getter entirely.
        /// </summary>
        override public bool HasChanges
        {
            get
            {
                // A property added later must be listed here and in ResetState, or its changes
                // will not show up in HasChanges.
                return        DisplayName_IsDirty
                            || HWState_IsDirty
                            || HWId_IsDirty
                            || FileSystemError_IsDirty
                            || SizeRemaining_IsDirty
                            || SizeTotal_IsDirty
                            || SizeOfSector_IsDirty
                            || SizeOfCacheMemory_IsDirty
                            || MaxDirectory_IsDirty
                            || NumHiddenSector_IsDirty
                            || ModuleId_IsDirty
                            || LastSyncVersion_IsDirty
                            || CurrentVersion_IsDirty
                            || SyncState_IsDirty
                            ;
            }
        }

        #endregion // class config

        #region Constructor

        /// <summary>
        /// The defaults go through the setters before ResetState, so any flags they raise (HWState
        /// changes from 0 to 1) are cleared before the constructor returns.
        /// </summary>
        public BaseMemoryStatus()
        {
            // DisplayName and ModuleId are not assigned here and keep null and Guid.Empty.
            HWState = HWStateDefaultValue;
            HWId = HWIdDefaultValue;
            FileSystemError = FileSystemErrorDefaultValue;
            SizeRemaining = SizeRemainingDefaultValue;
            SizeTotal = SizeTotalDefaultValue;
            SizeOfSector = SizeOfSectorDefaultValue;
            SizeOfCacheMemory = SizeOfCacheMemoryDefaultValue;
            MaxDirectory = MaxDirectoryDefaultValue;
            NumHiddenSector = NumHiddenSectorDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;
            // Virtual call: an override such as MemoryStatus.ResetState runs here, before the
            // derived constructor's body.
            ResetState();
        }

        #endregion // Constructor

        #region methods

        /// <summary>
        /// Clears the base state first, then every flag declared here, leaving the values
        /// themselves as they are.
        /// </summary>
        override public void ResetState()
        {
            base.ResetState();
            DisplayName_IsDirty = false;
            HWState_IsDirty = false;
            HWId_IsDirty = false;
            FileSystemError_IsDirty = false;
            SizeRemaining_IsDirty = false;
            SizeTotal_IsDirty = false;
            SizeOfSector_IsDirty = false;
            SizeOfCacheMemory_IsDirty = false;
            MaxDirectory_IsDirty = false;
            NumHiddenSector_IsDirty = false;
            ModuleId_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            SyncState_IsDirty = false;
        }

        override public UInt16 GetHWEntityType()
        {
            // A fixed code returned for every instance, independent of the stored values.
            return 215;
        }

        #endregion // methods

    }

}
