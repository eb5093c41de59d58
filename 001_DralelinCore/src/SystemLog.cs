/*
 * A system log entry from a module, describing its sender (entity type, serial number, hardware
 * id), a code, a time stamp, and a command with its buffer as text. The setters compare before
 * writing but raise no dirty flags, so HasChanges is fixed at true. MustCache and MustSave are
 * false.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SystemLog : BaseEntity, IModuleId
    {
        #region Members

        /// <summary>
        /// The Int16 and Int32 widths bound what the fields can hold; SenderEntityType, for
        /// example, ranges from -32768 to 32767.
        /// </summary>
        private System.Int16 m_SenderEntityType;
        private System.Int32 m_SenderSerialNumber;
        private System.Int32 m_SenderHWId;
        private System.Int32 m_Code;
        private System.DateTime m_TimeStamp;
        private System.Int32 m_Command;
        private System.String m_CommandBuffer;

        #endregion

        #region Construction

        /// <summary>
        /// Leaves ModuleId as Guid.Empty and every field at its default.
        /// </summary>
        public SystemLog()
        {
        }
        /// <summary>
        /// Ties the entry to the module that produced it; the other fields are set afterwards
        /// through the properties.
        /// </summary>
        public SystemLog(System.Guid aModuleId)
        {
            this.ModuleId = aModuleId;
        }

        #endregion

        #region Public properties

        [System.Runtime.Serialization.DataMember]
        public virtual System.Int16 SenderEntityType
        {
            get
            {
                return this.m_SenderEntityType;
            }
            set
            {
                // An equal value skips the write, and since no flag is raised the end state
                // matches a plain assignment.
                if (this.m_SenderEntityType != value)
                {
                    this.m_SenderEntityType = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Int32 SenderSerialNumber
        {
            get
            {
                return this.m_SenderSerialNumber;
            }
            set
            {
                if (this.m_SenderSerialNumber != value)
                {
                    this.m_SenderSerialNumber = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Int32 SenderHWId
        {
            get
            {
                return this.m_SenderHWId;
            }
            set
            {
                if (this.m_SenderHWId != value)
                {
                    this.m_SenderHWId = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Int32 Code
        {
            get
            {
                return this.m_Code;
            }
            set
            {
                if (this.m_Code != value)
                {
                    this.m_Code = value;
                }
            }
        }

        /// <summary>
        /// A single time stamp with no stated kind; DateTime comparison ignores Kind, so a value
        /// that differs only in Kind is treated as equal and not stored.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public virtual System.DateTime TimeStamp
        {
            get
            {
                return this.m_TimeStamp;
            }
            set
            {
                if (this.m_TimeStamp != value)
                {
                    this.m_TimeStamp = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Int32 Command
        {
            get
            {
                return this.m_Command;
            }
            set
            {
                if (this.m_Command != value)
                {
                    this.m_Command = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.String CommandBuffer
        {
            get
            {
                return this.m_CommandBuffer;
            }
            set
            {
                // String inequality compares by value, so an equal string held in another instance
                // is not reassigned; null is accepted.
                if (this.m_CommandBuffer != value)
                {
                    this.m_CommandBuffer = value;
                }
            }
        }

        /// <summary>
        /// Set by the Guid constructor; the parameterless constructor leaves it at Guid.Empty.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Guid ModuleId { get; set; }

        #endregion

        #region BaseEntity overrides

        [System.Runtime.Serialization.DataMember]
        public override bool MustCache
        {
            get
            {
                return false;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }

        public override bool HasChanges
        {
            get
            {
                // Fixed at true because nothing is tracked, so any consumer sees every entry as
                // changed.
                return true;
            }
        }
        #endregion
    }
}
