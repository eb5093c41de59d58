namespace Dralelin.Core
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// InputConnectionModel master data. This class defines the Hardware Module Types the system will recognize. It determines the Input definitions and quantity per hardware module.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public abstract class BaseInputConnectionModel : BaseEntity
    {
        
        private string m_DisplayNameKey;
        
        /// <summary>
        /// No range or uniqueness is enforced on Number or NumberOfConcreteInputs. Both accept any
        /// byte value from 0 to 255.
        /// </summary>
        private byte m_Number;
        
        private byte m_NumberOfConcreteInputs;
        
        /// <summary>
        /// There are no comments for DisplayNameKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string DisplayNameKey
        {
            get
            {
                return this.m_DisplayNameKey;
            }
            set
            {
                // Equal string content does not mark the key dirty. Changing between null and an
                // empty string does.
                if ((this.m_DisplayNameKey != value))
                {
                    this.m_DisplayNameKey = value;
                    this.DisplayNameKey_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DisplayNameKey_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool DisplayNameKey_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for Number in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte Number
        {
            get
            {
                return this.m_Number;
            }
            set
            {
                if ((this.m_Number != value))
                {
                    this.m_Number = value;
                    this.Number_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Number_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool Number_IsDirty
        {
            get;
            private set;
        }
        
        /// <summary>
        /// There are no comments for NumberOfConcreteInputs in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual byte NumberOfConcreteInputs
        {
            get
            {
                return this.m_NumberOfConcreteInputs;
            }
            set
            {
                if ((this.m_NumberOfConcreteInputs != value))
                {
                    this.m_NumberOfConcreteInputs = value;
                    this.NumberOfConcreteInputs_IsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for NumberOfConcreteInputs_IsDirty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool NumberOfConcreteInputs_IsDirty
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
                // The trailing || false has no effect. The result is true when any of the three
                // field flags is set.
                return ((((this.DisplayNameKey_IsDirty || this.Number_IsDirty) 
                            || this.NumberOfConcreteInputs_IsDirty) 
                            || false));
            }
        }
        
        /// <summary>
        /// There are no comments for BaseInputConnectionModel in the schema.
        /// </summary>
        public BaseInputConnectionModel()
        {
            // No defaults are assigned here, so the string starts null and both bytes start at 0.
            // The reset still clears state held by the base class.
            this.ResetState();
        }
        
        /// <summary>
        /// There are no comments for ResetState in the schema.
        /// </summary>
        public override void ResetState()
        {
            // The base reset runs before the local flags are cleared, so any state BaseEntity
            // tracks is cleared as well.
            base.ResetState();
            this.DisplayNameKey_IsDirty = false;
            this.Number_IsDirty = false;
            this.NumberOfConcreteInputs_IsDirty = false;
        }
        
        /// <summary>
        /// Gets the HW entity type for this entity object
        /// </summary>
        public override ushort GetHWEntityType()
        {
            // Fixed HW entity type for input connection models, distinct from the value 9 that
            // inputs use.
            return 2050;
        }
    }
    
    /// <summary>
    /// There are no comments for InputConnectionModel in the schema.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputConnectionModel))]
    public class InputConnectionModel : BaseInputConnectionModel
    {
    }
}
