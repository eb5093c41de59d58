/*
 * Defines change-tracked records for a hardware module that also carries an address range, and for
 * that module's trouble report. Each is an abstract base holding the logic, plus an empty concrete
 * subclass named by KnownType. Setters store a value and raise that property's dirty flag only
 * when it differs from the current one. HasChanges ORs the local flags, and ResetState lowers them
 * after the base reset. The module constructor pushes static defaults through the setters before
 * calling ResetState, so new records report no changes.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    /// <summary>
    /// Module record with the same tracked fields as the APM record, plus APMRangeLowAddress and
    /// APMRangeHighAddress as two byte-sized bounds.
    /// </summary>
    [DataContract]
    public abstract class BaseSchlagePIM:BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// Nine defaults pass through the setters and raise their flags, so ResetState must stay
        /// last for a fresh record to report HasChanges false. DisplayName, Notes, ModuleId and
        /// ConfigPadding are left unassigned.
        /// </summary>
        public BaseSchlagePIM():base()
        {
            IsValid = BaseSchlagePIM.IsValidDefaultValue;
            HWId = BaseSchlagePIM.HWIdDefaultValue;
            HWState = BaseSchlagePIM.HWStateDefaultValue;
            LastSyncVersion = BaseSchlagePIM.LastSyncVersionDefaultValue;
            CurrentVersion = BaseSchlagePIM.CurrentVersionDefaultValue;
            UnusedEntityFlags = BaseSchlagePIM.UnusedEntityFlagsDefaultValue;
            APMRangeLowAddress = BaseSchlagePIM.APMRangeLowAddressDefaultValue;
            APMRangeHighAddress = BaseSchlagePIM.APMRangeHighAddressDefaultValue;
            SyncState = BaseSchlagePIM.SyncStateDefaultValue;

            ResetState();
        }
        
    

        /// <summary>
        /// Mutable static defaults are read once per construction; reassigning one changes only
        /// records created later.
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

        /// <summary>
        /// The range defaults to 1 through 10. The byte type limits each end to 0..255, and no
        /// setter checks that the low end stays at or below the high end.
        /// </summary>
        [DataMember]
        public static byte APMRangeLowAddressDefaultValue = 1;

        [DataMember]
        public static byte APMRangeHighAddressDefaultValue = 10;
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
                // Strings compare by content, so reassigning equal text leaves the flag down,
                // while a change from null to the empty string does raise it.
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
        /// Exposed as a uint over an int field; the unchecked casts keep the bits, so 4294967295 is
        /// stored as -1 and LastSyncVersionAsSigned then returns -1.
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
                if (m_LastSyncVersion != (int)value)
                {
                    m_LastSyncVersion = (int)value;
                    this.LastSyncVersion_IsDirty = true;
                }
            } 
        }

        /// <summary>
        /// Signed alias that shares the field and LastSyncVersion_IsDirty; it has no DataMember
        /// attribute, so only the uint form is serialized.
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
        /// Same int-backed scheme and alias pair as LastSyncVersion, tracked by
        /// CurrentVersion_IsDirty.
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

        [DataMember]
        public virtual byte[] ConfigPadding 
        { 
            get 
            {
                return m_ConfigPadding;
            } 
            set 
            {
                // Either side being null marks the property dirty, including null replaced by
                // null; the field starts null, so the first assignment always counts as a change.
                if (m_ConfigPadding == null || value == null)
                    this.ConfigPadding_IsDirty  = true;
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // Same-length arrays are scanned from the end and stop at the first differing
                    // byte: {0,0} to {0,5} raises the flag at index 1, while {7,7} to a new {7,7}
                    // leaves it as it was.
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

                // Stores the caller's array reference, so edits made through that reference
                // afterwards bypass the comparison above.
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
        public virtual byte APMRangeLowAddress 
        { 
            get 
            {
                return m_APMRangeLowAddress;
            } 
            set 
            {
                if (m_APMRangeLowAddress != value)
                {
                    m_APMRangeLowAddress = value;
                    this.APMRangeLowAddress_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool APMRangeLowAddress_IsDirty
        {
            get;
            private set;
        }

        [DataMember]
        public virtual byte APMRangeHighAddress 
        { 
            get 
            {
                return m_APMRangeHighAddress;
            } 
            set 
            {
                if (m_APMRangeHighAddress != value)
                {
                    m_APMRangeHighAddress = value;
                    this.APMRangeHighAddress_IsDirty = true;
                }
            } 
        }
        
        [DataMember]
        public virtual bool APMRangeHighAddress_IsDirty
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
        /// ORs the thirteen local flags, including the two range bounds; base.HasChanges is not
        /// part of the result.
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
                    this.APMRangeLowAddress_IsDirty ||
                    this.APMRangeHighAddress_IsDirty ||
                    this.SyncState_IsDirty;
            }
        }

        /// <summary>
        /// Lowers every flag read by HasChanges, after base.ResetState; the two lists must be kept
        /// in step when a property is added.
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
            this.APMRangeLowAddress_IsDirty = false;
            this.APMRangeHighAddress_IsDirty = false;
            this.SyncState_IsDirty = false;
        }

        /// <summary>
        /// Constant type code for this module kind, different from the 66 returned by the APM
        /// record.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            return 65;
        }

        
        private bool m_IsValid;


        private string m_DisplayName;


        private string m_Notes;


        private int m_HWId;


        private byte m_HWState;


        private Guid m_ModuleId;


        /// <summary>
        /// Single store behind LastSyncVersion and its signed alias.
        /// </summary>
        private int m_LastSyncVersion;


        private int m_CurrentVersion;


        private byte m_UnusedEntityFlags;


        private byte [] m_ConfigPadding;


        private byte m_APMRangeLowAddress;


        private byte m_APMRangeHighAddress;
    
        private byte m_SyncState;
    }

    [DataContract]
    [KnownType(typeof(SchlagePIM))]
    public  class SchlagePIM:BaseSchlagePIM, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// Concrete module type adding nothing to its base.
        /// </summary>
        public SchlagePIM():base()
            {}
    }

    /// <summary>
    /// Trouble report with one tamper condition and a pair of timestamps, linked by EntityId to the
    /// record it concerns.
    /// </summary>
    [DataContract]
    public abstract class BaseSchlagePIMTrouble:BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// Assigns no defaults, so EntityId starts as Guid.Empty, the condition false and both
        /// timestamps at default(DateTime); ResetState then clears the flags.
        /// </summary>
        public BaseSchlagePIMTrouble():base()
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
        public virtual DateTime UTCTimeStamp 
        { 
            get 
            {
                return m_UTCTimeStamp;
            } 
            set 
            {
                // DateTime comparison looks at ticks alone, so the same instant with another Kind
                // is not a change and the old Kind is kept.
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
                // ORs the four local flags.
                return
                    this.EntityId_IsDirty ||
                    this.IsReaderTamperTriggered_IsDirty ||
                    this.UTCTimeStamp_IsDirty ||
                    this.LocalTimeStamp_IsDirty;
            }
        }
        
        public override void ResetState()
        {
            base.ResetState();
            this.EntityId_IsDirty = false;
            this.IsReaderTamperTriggered_IsDirty = false;
            this.UTCTimeStamp_IsDirty = false;
            this.LocalTimeStamp_IsDirty = false;
        }

        
        private Guid m_EntityId;


        private bool m_IsReaderTamperTriggered;


        private DateTime m_UTCTimeStamp;


        private DateTime m_LocalTimeStamp;
    }

    [DataContract]
    [KnownType(typeof(SchlagePIMTrouble))]
    public  class SchlagePIMTrouble:BaseSchlagePIMTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// Always false for this trouble type, regardless of contents.
        /// </summary>
        [DataMember]
        public override bool MustSave => false;

        public SchlagePIMTrouble():base()
            {}
    }
}
