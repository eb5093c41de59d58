namespace Dralelin.Core
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// There are no comments for BaseHWMissedEvent in the schema.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public abstract class BaseHWMissedEvent : BaseEntity, IEventDatabaseEntity
    {
        
        /// <summary>
        /// Static members are shared by every instance, so changing this default affects all
        /// objects constructed afterwards.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static int HWIdDefaultValue = 0;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool IsLostForeverDefaultValue = false;
        
        private int m_HWId;
        
        /// <summary>
        /// The serial number is stored as a signed int. The uint property reinterprets its bits, so
        /// no value is lost, but the signed view shows values at or above 2^31 as negative numbers.
        /// </summary>
        private int m_ModuleHWSerialNumber;
        
        private bool m_IsLostForever;
        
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
                // The dirty flag is raised only when the value actually changes, so assigning the
                // current value leaves HasChanges untouched.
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
        /// There are no comments for ModuleHWSerialNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual uint ModuleHWSerialNumber
        {
            get
            {
                // This is a bit-for-bit reinterpretation rather than a range check. For example, a
                // stored -1 is returned as 4294967295.
                return ((uint)(this.m_ModuleHWSerialNumber));
            }
            set
            {
                // Comparing in the signed domain means a uint value and its signed counterpart
                // count as equal, so neither setter marks the field dirty when it gets the other's
                // equal value.
                if ((this.m_ModuleHWSerialNumber != ((int)(value))))
                {
                    this.m_ModuleHWSerialNumber = ((int)(value));
                    this.ModuleHWSerialNumber_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ModuleHWSerialNumberAsSigned in the schema.
        /// </summary>
        public virtual int ModuleHWSerialNumberAsSigned
        {
            get
            {
                return this.m_ModuleHWSerialNumber;
            }
            set
            {
                if ((this.m_ModuleHWSerialNumber != value))
                {
                    this.m_ModuleHWSerialNumber = value;
                    this.ModuleHWSerialNumber_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ModuleHWSerialNumber_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool ModuleHWSerialNumber_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for IsLostForever in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsLostForever
        {
            get
            {
                return this.m_IsLostForever;
            }
            set
            {
                if ((this.m_IsLostForever != value))
                {
                    this.m_IsLostForever = value;
                    this.IsLostForever_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for IsLostForever_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsLostForever_IsDirty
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
                // The trailing || false is just a terminator and has no effect. The result is true
                // as soon as any of the three field flags is set.
                return ((((this.HWId_IsDirty || this.ModuleHWSerialNumber_IsDirty) 
                            || this.IsLostForever_IsDirty) 
                            || false));
            }
        }
        
        /// <summary>
        /// There are no comments for BaseHWMissedEvent in the schema.
        /// </summary>
        public BaseHWMissedEvent()
        {
            this.HWId = HWIdDefaultValue;
            this.IsLostForever = IsLostForeverDefaultValue;
            // This must come after the default assignments. Moved before them, a freshly built
            // object would report changes it never had.
            this.ResetState();
        }
        
        /// <summary>
        /// There are no comments for ResetState in the schema.
        /// </summary>
        public override void ResetState()
        {
            // The base reset runs first so that any state held by BaseEntity is cleared along with
            // the three flags of this class.
            base.ResetState();
            this.HWId_IsDirty = false;
            this.ModuleHWSerialNumber_IsDirty = false;
            this.IsLostForever_IsDirty = false;
        }
    }
    
    /// <summary>
    /// There are no comments for HWMissedEvent in the schema.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HWMissedEvent))]
    public class HWMissedEvent : BaseHWMissedEvent, IEventDatabaseEntity
    {
        /// <summary>
        /// A missed event is never marked for caching.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public override bool MustCache
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// There are no comments for MustPublish in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public override bool MustPublish
        {
            // A missed event is never marked for publishing either, regardless of what the base
            // class would decide.
            get
            {
                return false;
            }
        }
    }
}
