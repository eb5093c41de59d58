/*
 * Holds change-tracked data records for a schedule time window, a hardware module and that
 * module's trouble report. Each is built as an abstract base that carries the logic, plus a thin
 * concrete subclass named in a KnownType attribute. Every value property writes a private backing
 * field and raises its own dirty flag only when the new value differs from the stored one.
 * HasChanges ORs those flags, and ResetState clears them after calling the base version.
 * Constructors assign any defaults through the setters and then call ResetState, so a new object
 * starts with no changes reported.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    /// <summary>
    /// Time window tied to a schedule by ScheduleId, with StartTime and EndTime as TimeSpan values;
    /// the setters accept any TimeSpan, so nothing here keeps StartTime before EndTime or within
    /// one day.
    /// </summary>
    [DataContract]
    public abstract class BaseScheduleTimespan:BaseEntity
    {
        /// <summary>
        /// Shared default of 8 hours read by the constructor; it is a mutable static, so
        /// reassigning it changes the start time of every instance created afterwards, not of
        /// existing ones.
        /// </summary>
        [DataMember]
        public static TimeSpan StartTimeDefaultValue = new TimeSpan(8, 0, 0);

        /// <summary>
        /// Shared default of 17 hours for EndTime, read the same way; with the start default, a new
        /// window runs from 08:00 to 17:00.
        /// </summary>
        [DataMember]
        public static TimeSpan EndTimeDefaultValue = new TimeSpan(17, 0, 0);

        [DataMember]
        public virtual Guid ScheduleId 
        { 
            get 
            {
                return m_ScheduleId;
            } 
            set 
            {
                // Guid comparison is by value, so assigning an identical Guid leaves the flag
                // untouched; once raised, the flag is not lowered by a later assignment, even one
                // back to the original value, only by ResetState.
                if (m_ScheduleId != value)
                {
                    m_ScheduleId = value;
                    this.ScheduleId_IsDirty = true;
                }
            } 
        }
        
        /// <summary>
        /// The private setter leaves only this class able to raise or clear the flag; as a data
        /// member, its state is serialized with the values.
        /// </summary>
        [DataMember]
        public virtual bool ScheduleId_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual TimeSpan StartTime 
        { 
            get 
            {
                return m_StartTime;
            } 
            set 
            {
                if (m_StartTime != value)
                {
                    m_StartTime = value;
                    this.StartTime_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool StartTime_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual TimeSpan EndTime 
        { 
            get 
            {
                return m_EndTime;
            } 
            set 
            {
                if (m_EndTime != value)
                {
                    m_EndTime = value;
                    this.EndTime_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool EndTime_IsDirty
        {
            get;
            private set;
        }
    
        /// <summary>
        /// Combines only the three flags declared in this class; base.HasChanges is not part of the
        /// result.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return
                    this.ScheduleId_IsDirty ||
                    this.StartTime_IsDirty ||
                    this.EndTime_IsDirty;
            }
        }
    
        /// <summary>
        /// The defaults go through the setters, which raise StartTime_IsDirty and EndTime_IsDirty;
        /// ResetState must run after them, otherwise a fresh window would report HasChanges true.
        /// </summary>
        public BaseScheduleTimespan():base()
        {
            StartTime = BaseScheduleTimespan.StartTimeDefaultValue;
            EndTime = BaseScheduleTimespan.EndTimeDefaultValue;

            ResetState();
        }
        
        /// <summary>
        /// Clears the base state first, then the three local flags; a subclass override that skips
        /// base.ResetState would leave these flags set.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            this.ScheduleId_IsDirty = false;
            this.StartTime_IsDirty = false;
            this.EndTime_IsDirty = false;
        }

        
        private Guid m_ScheduleId;


        private TimeSpan m_StartTime;


        private TimeSpan m_EndTime;
    }

    [DataContract]
    [KnownType(typeof(ScheduleTimespan))]
    public  class ScheduleTimespan:BaseScheduleTimespan
    {
        /// <summary>
        /// Concrete form of the window with no added members; the KnownType attribute names this
        /// class for data contract serialization.
        /// </summary>
        public ScheduleTimespan():base()
            {}
    }

    /// <summary>
    /// Hardware-bound module record holding label fields, hardware identity and state, two sync
    /// version counters, a flag byte, a raw padding array and a sync state, each change-tracked on
    /// its own.
    /// </summary>
    [DataContract]
    public abstract class BaseSchlageAPM:BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// Seven properties get their defaults through the setters, while DisplayName, Notes,
        /// ModuleId and ConfigPadding stay null or Guid.Empty. The properties are virtual, so a
        /// subclass override runs here before that subclass's constructor body. The closing
        /// ResetState lowers the flags these assignments raised.
        /// </summary>
        public BaseSchlageAPM():base()
        {
            IsValid = BaseSchlageAPM.IsValidDefaultValue;
            HWId = BaseSchlageAPM.HWIdDefaultValue;
            HWState = BaseSchlageAPM.HWStateDefaultValue;
            LastSyncVersion = BaseSchlageAPM.LastSyncVersionDefaultValue;
            CurrentVersion = BaseSchlageAPM.CurrentVersionDefaultValue;
            UnusedEntityFlags = BaseSchlageAPM.UnusedEntityFlagsDefaultValue;
            SyncState = BaseSchlageAPM.SyncStateDefaultValue;

            ResetState();
        }
        
    

        /// <summary>
        /// Static defaults are copied into each new instance by the constructor; changing one
        /// affects only instances constructed later.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;

        [DataMember]
        public static int HWIdDefaultValue = 0;

        [DataMember]
        public static byte HWStateDefaultValue = 1;

        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0U;

        [DataMember]
        public static uint CurrentVersionDefaultValue = 0U;

        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;

        [DataMember]
        public static byte SyncStateDefaultValue = 0;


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
                    this.IsValid_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsValid_IsDirty
        {
            get;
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
                // String inequality compares contents, so assigning equal text held in a different
                // string object does not mark the name dirty; null and the empty string count as
                // different values.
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
        /// The counter is stored as an int and exposed as a uint. Under the default unchecked
        /// conversion the casts keep the same 32 bits, so 3000000000 is stored as -1294967296 and
        /// read back here as 3000000000.
        /// </summary>
        [DataMember]
        public virtual uint LastSyncVersion 
        { 
            get 
            { 
                return (uint)m_LastSyncVersion; 
            } 
            set 
            {
                // Comparing after conversion means a uint and its signed twin count as the same
                // value and do not raise the flag.
                if (m_LastSyncVersion != (int)value)
                {
                    m_LastSyncVersion = (int)value;
                    this.LastSyncVersion_IsDirty = true;
                }
            } 
        }

        /// <summary>
        /// Signed view of the same field and flag, without a DataMember attribute, so it is not
        /// serialized separately; setting it to -1 reads back through LastSyncVersion as
        /// 4294967295.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get
            {
                return (int)m_LastSyncVersion;
            }
            set
            {
                if (m_LastSyncVersion != (int)value)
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

        /// <summary>
        /// Uses the same int-backed scheme as LastSyncVersion, with its own field and flag;
        /// CurrentVersionAsSigned below is its signed view.
        /// </summary>
        [DataMember]
        public virtual uint CurrentVersion 
        { 
            get 
            { 
                return (uint)m_CurrentVersion; 
            } 
            set 
            {
                if (m_CurrentVersion != (int)value)
                {
                    m_CurrentVersion = (int)value;
                    this.CurrentVersion_IsDirty = true;
                }
            } 
        }

        public virtual int CurrentVersionAsSigned
        {
            get
            {
                return (int)m_CurrentVersion;
            }
            set
            {
                if (m_CurrentVersion != (int)value)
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

        /// <summary>
        /// Byte array property whose setter compares contents, not references, to decide whether to
        /// raise the flag.
        /// </summary>
        [DataMember]
        public virtual byte[] ConfigPadding 
        { 
            get 
            {
                return m_ConfigPadding;
            } 
            set 
            {
                // A null on either side always counts as a change, even when old and new are both
                // null; the field starts null, so the first assignment after construction always
                // raises the flag.
                if (m_ConfigPadding == null || value == null)
                    this.ConfigPadding_IsDirty  = true;
                else if (m_ConfigPadding.Length == value.Length)
                {
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            this.ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                    this.ConfigPadding_IsDirty = true;

                // The caller's array itself is stored, not a copy, so later writes into that array
                // change this record without touching the flag.
                m_ConfigPadding = value;
            } 
        }
        
        [DataMember]
        public virtual bool ConfigPadding_IsDirty
        {
            get;
            private set;
        }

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
    
        /// <summary>
        /// ORs the eleven local flags; the signed views share flags and have none of their own.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return
                    this.IsValid_IsDirty ||
                    this.DisplayName_IsDirty ||
                    this.Notes_IsDirty ||
                    this.HWId_IsDirty ||
                    this.HWState_IsDirty ||
                    this.ModuleId_IsDirty ||
                    this.LastSyncVersion_IsDirty ||
                    this.CurrentVersion_IsDirty ||
                    this.UnusedEntityFlags_IsDirty ||
                    this.ConfigPadding_IsDirty ||
                    this.SyncState_IsDirty;
            }
        }
        
        /// <summary>
        /// Clears every flag read by HasChanges after the base reset; a flag added to one list must
        /// be added to the other, or the two drift apart.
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
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.UnusedEntityFlags_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.SyncState_IsDirty = false;
        }

        /// <summary>
        /// Fixed hardware entity type code for this module kind, the same for every instance; the
        /// PIM record returns 65.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            return 66;
        }

        
        private bool m_IsValid;


        private string m_DisplayName;


        private string m_Notes;


        private int m_HWId;


        private byte m_HWState;


        private Guid m_ModuleId;


        /// <summary>
        /// Backing store shared by LastSyncVersion and LastSyncVersionAsSigned.
        /// </summary>
        private int m_LastSyncVersion;


        private int m_CurrentVersion;


        private byte m_UnusedEntityFlags;


        private byte [] m_ConfigPadding;

    
        private byte m_SyncState;
    }

    [DataContract]
    [KnownType(typeof(SchlageAPM))]
    public  class SchlageAPM:BaseSchlageAPM, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// Concrete module type with no added members; it restates the interfaces of its base.
        /// </summary>
        public SchlageAPM():base()
            {}
    }

    /// <summary>
    /// Trouble report for the entity given by EntityId: seven boolean conditions plus UTC and local
    /// timestamps, each with its own dirty flag.
    /// </summary>
    [DataContract]
    public abstract class BaseSchlageAPMTrouble:BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// No defaults are assigned, so a new report holds Guid.Empty, all conditions false and
        /// both timestamps at default(DateTime); ResetState still runs so all the flags start
        /// cleared.
        /// </summary>
        public BaseSchlageAPMTrouble():base()
        {

            ResetState();
        }

        
        [DataMember]
        public virtual Guid EntityId 
        { 
            get 
            {
                return m_EntityId;
            } 
            set 
            {
                if (m_EntityId != value)
                {
                    m_EntityId = value;
                    this.EntityId_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool EntityId_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsReaderTamperTriggered 
        { 
            get 
            {
                return m_IsReaderTamperTriggered;
            } 
            set 
            {
                if (m_IsReaderTamperTriggered != value)
                {
                    m_IsReaderTamperTriggered = value;
                    this.IsReaderTamperTriggered_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsReaderTamperTriggered_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsPIMTamperTriggered 
        { 
            get 
            {
                return m_IsPIMTamperTriggered;
            } 
            set 
            {
                if (m_IsPIMTamperTriggered != value)
                {
                    m_IsPIMTamperTriggered = value;
                    this.IsPIMTamperTriggered_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsPIMTamperTriggered_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsBatteryLow 
        { 
            get 
            {
                return m_IsBatteryLow;
            } 
            set 
            {
                if (m_IsBatteryLow != value)
                {
                    m_IsBatteryLow = value;
                    this.IsBatteryLow_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsBatteryLow_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsBatteryCritical 
        { 
            get 
            {
                return m_IsBatteryCritical;
            } 
            set 
            {
                if (m_IsBatteryCritical != value)
                {
                    m_IsBatteryCritical = value;
                    this.IsBatteryCritical_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsBatteryCritical_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsLithiumBatteryLow 
        { 
            get 
            {
                return m_IsLithiumBatteryLow;
            } 
            set 
            {
                if (m_IsLithiumBatteryLow != value)
                {
                    m_IsLithiumBatteryLow = value;
                    this.IsLithiumBatteryLow_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsLithiumBatteryLow_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsLithiumBatteryCritical 
        { 
            get 
            {
                return m_IsLithiumBatteryCritical;
            } 
            set 
            {
                if (m_IsLithiumBatteryCritical != value)
                {
                    m_IsLithiumBatteryCritical = value;
                    this.IsLithiumBatteryCritical_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsLithiumBatteryCritical_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual bool IsRFSignalLost 
        { 
            get 
            {
                return m_IsRFSignalLost;
            } 
            set 
            {
                if (m_IsRFSignalLost != value)
                {
                    m_IsRFSignalLost = value;
                    this.IsRFSignalLost_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool IsRFSignalLost_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual DateTime UTCTimeStamp 
        { 
            get 
            {
                return m_UTCTimeStamp;
            } 
            set 
            {
                // DateTime inequality compares ticks only, so assigning the same instant with a
                // different Kind neither marks the timestamp dirty nor replaces the stored Kind.
                if (m_UTCTimeStamp != value)
                {
                    m_UTCTimeStamp = value;
                    this.UTCTimeStamp_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool UTCTimeStamp_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Kept apart from UTCTimeStamp; nothing here derives one from the other.
        /// </summary>
        [DataMember]
        public virtual DateTime LocalTimeStamp 
        { 
            get 
            {
                return m_LocalTimeStamp;
            } 
            set 
            {
                if (m_LocalTimeStamp != value)
                {
                    m_LocalTimeStamp = value;
                    this.LocalTimeStamp_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool LocalTimeStamp_IsDirty
        {
            get;
            private set;
        }
    
        public override bool HasChanges
        {
            get
            {
                // ORs the ten local flags.
                return
                    this.EntityId_IsDirty ||
                    this.IsReaderTamperTriggered_IsDirty ||
                    this.IsPIMTamperTriggered_IsDirty ||
                    this.IsBatteryLow_IsDirty ||
                    this.IsBatteryCritical_IsDirty ||
                    this.IsLithiumBatteryLow_IsDirty ||
                    this.IsLithiumBatteryCritical_IsDirty ||
                    this.IsRFSignalLost_IsDirty ||
                    this.UTCTimeStamp_IsDirty ||
                    this.LocalTimeStamp_IsDirty;
            }
        }
        
        public override void ResetState()
        {
            base.ResetState();
            this.EntityId_IsDirty = false;
            this.IsReaderTamperTriggered_IsDirty = false;
            this.IsPIMTamperTriggered_IsDirty = false;
            this.IsBatteryLow_IsDirty = false;
            this.IsBatteryCritical_IsDirty = false;
            this.IsLithiumBatteryLow_IsDirty = false;
            this.IsLithiumBatteryCritical_IsDirty = false;
            this.IsRFSignalLost_IsDirty = false;
            this.UTCTimeStamp_IsDirty = false;
            this.LocalTimeStamp_IsDirty = false;
        }

        
        private Guid m_EntityId;


        private bool m_IsReaderTamperTriggered;


        private bool m_IsPIMTamperTriggered;


        private bool m_IsBatteryLow;


        private bool m_IsBatteryCritical;


        private bool m_IsLithiumBatteryLow;


        private bool m_IsLithiumBatteryCritical;


        private bool m_IsRFSignalLost;


        private DateTime m_UTCTimeStamp;


        private DateTime m_LocalTimeStamp;
    }

    [DataContract]
    [KnownType(typeof(SchlageAPMTrouble))]
    public  class SchlageAPMTrouble:BaseSchlageAPMTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// Always reports false, whatever the record's contents.
        /// </summary>
        [DataMember]
        public override bool MustSave => false;

        public SchlageAPMTrouble():base()
            {}
    }
}
