using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Represents a macro entity
    /// entry point for a macro with multiple, enumerated, ordered entries
    /// 
    /// HWState for this entity is &quot;Simple                    			&quot;
    /// HWId is assumed to be unique across all entity types (IEntity.IEntityType)
    /// Entity type declared in HW code is 8
    /// </summary>
	[System.Runtime.Serialization.DataContract]
	public abstract class BaseMacro : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
        /// <summary>
        /// This static default is marked DataMember, but data contract serialization only writes
        /// instance members, so changing it affects what new instances start with and does nothing
        /// for the serialized form.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
	    public static bool IsValidDefaultValue = true;
	    /// <summary>
	    /// Every property in this class follows one pattern: the setter raises its own _IsDirty
	    /// flag only when the new value differs from the stored one, so assigning the same value
	    /// twice leaves HasChanges unchanged.
	    /// </summary>
	    private bool    m_IsValid;
        [System.Runtime.Serialization.DataMember]
	    public virtual bool IsValid
	    {
	    get
	    {
	        return m_IsValid;
	    }
	    set
	    {
	        // Equals on the stored bool compares by value, so setting false onto false neither
	        // marks the field dirty nor counts as a change.
	        if ( (this.m_IsValid.Equals(value) == false) )
	        {
	            this.m_IsValid = value;
	            this.IsValid_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool IsValid_IsDirty { get; private set; }

	    private string m_DisplayName;
        [System.Runtime.Serialization.DataMember]
	    public virtual string DisplayName
	    {
	    get
	    {
	        return m_DisplayName;
	    }
	    set
	    {
	        // String comparison here is by value, and null and empty are different values, so
	        // switching between them marks the field dirty.
	        if ( (this.m_DisplayName != value) )
	        {
	            this.m_DisplayName = value;
	            this.DisplayName_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool DisplayName_IsDirty { get; private set; }

	    private string m_Notes;
        [System.Runtime.Serialization.DataMember]
	    public virtual string Notes
	    {
	    get
	    {
	        return m_Notes;
	    }
	    set
	    {
	        if ( (this.m_Notes != value) )
	        {
	            this.m_Notes = value;
	            this.Notes_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool Notes_IsDirty { get; private set; }

	    // Overload: This entity exposes a HWId but is not a IHWEntity
        [System.Runtime.Serialization.DataMember]
	    public static int HWIdDefaultValue = -1;
	    /// <summary>
	    /// The default of -1 is set in the constructor and then cleared from the dirty state, so a
	    /// new macro reports no pending HWId change until something assigns a different value.
	    /// </summary>
	    private int m_HWId;

	    /// <summary>
		/// The underlying record in protocol.sqlite that this entity represents can be unique by the table primary key (Id)
		/// or the combination of ( HWId , HWState )
		/// UPDATE operations may search by either Id or HWId + HWState, not both
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual int HWId
	    {
	    get
	    {
	        return m_HWId;
	    }
	    set
	    {
	        if ( (this.m_HWId.Equals(value) == false) )
	        {
	            this.m_HWId = value;
	            this.HWId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool HWId_IsDirty { get; private set; }

	    // Overload: This entity exposes a HWState but is not a IHWEntity
        [System.Runtime.Serialization.DataMember]
	    public static byte HWStateDefaultValue = 1;
	    /// <summary>
	    /// HWState and HWId together form the alternate key for the stored record; changing either
	    /// one alters which row an update keyed that way would reach.
	    /// </summary>
	    private byte m_HWState;

	    /// <summary>
		/// The underlying record in protocol.sqlite that this entity represents can be unique by the table primary key (Id)
		/// or the combination of ( HWId , HWState )
		/// UPDATE operations may search by either Id or HWId + HWState, not both
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual byte HWState
	    {
	    get
	    {
	        return m_HWState;
	    }
	    set
	    {
	        if ( (this.m_HWState.Equals(value) == false) )
	        {
	            this.m_HWState = value;
	            this.HWState_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool HWState_IsDirty { get; private set; }

	    private System.Guid m_ModuleId;
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid ModuleId
	    {
	    get
	    {
	        return m_ModuleId;
	    }
	    set
	    {
	        // Guid is a value type, so this is a value comparison; Guid.Empty is an ordinary value
	        // here and is not treated as "unset".
	        if ( (this.m_ModuleId != value) )
	        {
	            this.m_ModuleId = value;
	            this.ModuleId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool ModuleId_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt32 in the hardware but must be stored in the signed .NET Int32
        [System.Runtime.Serialization.DataMember]
	    public static uint LastSyncVersionDefaultValue = 0x0;
	    /// <summary>
	    /// The hardware value is unsigned 32-bit and the backing field is signed, so the uint and
	    /// signed views share one field. For example, 4294967295 is stored as -1, and 2147483648 is
	    /// stored as int.MinValue.
	    /// </summary>
	    private int m_LastSyncVersion;

	    /// <summary>
		/// hardware condition: . can be in range 0-0 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual uint LastSyncVersion
	    {
	    get
	    {
	        // The unchecked casts keep the bit pattern in both directions, so no value throws and
	        // no value is lost between the two views.
	        return unchecked((uint)m_LastSyncVersion);
	    }
	    set
	    {
	        // The comparison runs on the signed form, so setting through either view with the same
	        // bits is seen as no change.
	        if ( (this.m_LastSyncVersion.Equals(unchecked((int)value)) == false) )
	        {
	            this.m_LastSyncVersion = unchecked((int)value);
	            this.LastSyncVersion_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// hardware condition: . can be in range 0-0 
		/// </summary>
	    public virtual int LastSyncVersionAsSigned
	    {
	    // This signed view writes the same backing field and the same dirty flag as
	    // LastSyncVersion, so a write through either view marks that one flag.
	    get
	    {
	        return m_LastSyncVersion;
	    }
	    set
	    {
	        if ( (this.m_LastSyncVersion.Equals(value) == false) )
	        {
	            this.m_LastSyncVersion = value;
	            this.LastSyncVersion_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool LastSyncVersion_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt32 in the hardware but must be stored in the signed .NET Int32
        [System.Runtime.Serialization.DataMember]
	    public static uint CurrentVersionDefaultValue = 0x0;
	    /// <summary>
	    /// This uses the same unsigned-in-signed storage as LastSyncVersion. For example, a value
	    /// of 0x80000000 reads back from CurrentVersionAsSigned as -2147483648.
	    /// </summary>
	    private int m_CurrentVersion;

	    /// <summary>
		/// hardware condition: . can be in range 0-0 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual uint CurrentVersion
	    {
	    get
	    {
	        return unchecked((uint)m_CurrentVersion);
	    }
	    set
	    {
	        if ( (this.m_CurrentVersion.Equals(unchecked((int)value)) == false) )
	        {
	            this.m_CurrentVersion = unchecked((int)value);
	            this.CurrentVersion_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// hardware condition: . can be in range 0-0 
		/// </summary>
	    public virtual int CurrentVersionAsSigned
	    {
	    // This view shares its backing field and its dirty flag with CurrentVersion.
	    get
	    {
	        return m_CurrentVersion;
	    }
	    set
	    {
	        if ( (this.m_CurrentVersion.Equals(value) == false) )
	        {
	            this.m_CurrentVersion = value;
	            this.CurrentVersion_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CurrentVersion_IsDirty { get; private set; }

	    private short m_EventEntityType;
        [System.Runtime.Serialization.DataMember]
	    public virtual short EventEntityType
	    {
	    get
	    {
	        return m_EventEntityType;
	    }
	    set
	    {
	        if ( (this.m_EventEntityType.Equals(value) == false) )
	        {
	            this.m_EventEntityType = value;
	            this.EventEntityType_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventEntityType_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Event Entity Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( EventEntityId , ... ) ...'
	    // 
	    private System.Guid? m_EventEntityId;

	    /// <summary>
		/// hardware condition: BaseInput.Id
	/// if ( EventEntityType ) = 'Input' AND ( object-ref --> ) is EMPTY THEN stored value is 255 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? EventEntityId
	    {
	    get
	    {
	        return m_EventEntityId;
	    }
	    set
	    {
	        // Nullable Guid inequality treats two nulls as equal, so assigning null to an already
	        // null field does not mark it dirty.
	        if ( (this.m_EventEntityId != value ) )
	        {
	            this.m_EventEntityId = value;
	            this.EventEntityId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventEntityId_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Event User Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( EventUserId , ... ) ...'
	    // 
	    private System.Guid? m_EventUserId;
	
	    /// <summary>
		/// hardware condition: BaseUser.Id 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? EventUserId
	    {
	    get
	    {
	        return m_EventUserId;
	    }
	    set
	    {
	        if ( (this.m_EventUserId != value ) )
	        {
	            this.m_EventUserId = value;
	            this.EventUserId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventUserId_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable integer
	    // Necessary to avoid storing  in the Event Entity Start Hw Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // 
	    private int? m_EventEntityStartHWId;

	    /// <summary>
		/// hardware condition: 
	/// if  ( EventEntityType == Input ) AND ( EventEntityId == 255 ) THEN stored value = 0
	/// else UIntHWId from loaded BaseInput 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual int? EventEntityStartHWId
	    {
	    get
	    {
	        return m_EventEntityStartHWId;
	    }
	    set
	    {
	        // Lifted int? inequality counts null against 0 as different, so moving between null
	        // and 0 raises the dirty flag.
	        if ( (this.m_EventEntityStartHWId != value ) )
	        {
	            this.m_EventEntityStartHWId = value;
	            this.EventEntityStartHWId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventEntityStartHWId_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable integer
	    // Necessary to avoid storing  in the Event Entity End Hw Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // 
	    private int? m_EventEntityEndHWId;

	    /// <summary>
		/// hardware condition: 
	/// if  ( EventEntityType == Input ) AND ( EventEntityId == 255 ) THEN stored value = end of 255 Input records exist or not
	/// end of input ids only matters when start is zero
	/// eg filter down by 200 - 210 will say @ =0, more( cover everything 0-~max ) else @ < 255 
	/// else UIntHWId from loaded BaseInput 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual int? EventEntityEndHWId
	    {
	    get
	    {
	        return m_EventEntityEndHWId;
	    }
	    set
	    {
	        if ( (this.m_EventEntityEndHWId != value ) )
	        {
	            this.m_EventEntityEndHWId = value;
	            this.EventEntityEndHWId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventEntityEndHWId_IsDirty { get; private set; }

	    private byte m_EventNumber;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte EventNumber
	    {
	    get
	    {
	        return m_EventNumber;
	    }
	    set
	    {
	        if ( (this.m_EventNumber.Equals(value) == false) )
	        {
	            this.m_EventNumber = value;
	            this.EventNumber_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventNumber_IsDirty { get; private set; }

	    // Overload: This entity uses a arbitrary length buffer
	    // 
	    private byte[] m_EventBuffer;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte[] EventBuffer
	    {
	    get
	    {
	        return m_EventBuffer;
	    }
	    set
	    {
	        // A null on either side always counts as a change, even when both are null. So
	        // assigning null to a field that is already null still raises the dirty flag.
	        if ( (this.m_EventBuffer == null) || (value == null) )
	        {
	            this.EventBuffer_IsDirty = true;
	        }
	        else if ( (this.m_EventBuffer.Length == value.Length) )
	        {
	            // The loop compares bytes from the end back to the start and stops at the first
	            // difference. Arrays of different lengths skip the loop and are always dirty.
	            int i = value.Length - 1;
	            while ( i >= 0 )
	            {
	                if ( (this.m_EventBuffer[i].Equals(value[i]) == false) )
	                {
	                    this.EventBuffer_IsDirty = true;
	                    break;
	                }
	                i--;
	            }
	        }
	        else
	        {
	            this.EventBuffer_IsDirty = true;
	        }
	        // The caller's array is kept, not copied, so later writes into that array change this
	        // field without raising the dirty flag.
	        m_EventBuffer = value;
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventBuffer_IsDirty { get; private set; }

	    private short m_EventSenderEntityType;
        [System.Runtime.Serialization.DataMember]
	    public virtual short EventSenderEntityType
	    {
	    get
	    {
	        return m_EventSenderEntityType;
	    }
	    set
	    {
	        if ( (this.m_EventSenderEntityType.Equals(value) == false) )
	        {
	            this.m_EventSenderEntityType = value;
	            this.EventSenderEntityType_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventSenderEntityType_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Event Sender Entity Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( EventSenderEntityId , ... ) ...'
	    // 
	    private System.Guid? m_EventSenderEntityId;

	    /// <summary>
		/// hardware condition: BaseUser.Id 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? EventSenderEntityId
	    {
	    get
	    {
	        return m_EventSenderEntityId;
	    }
	    set
	    {
	        if ( (this.m_EventSenderEntityId != value ) )
	        {
	            this.m_EventSenderEntityId = value;
	            this.EventSenderEntityId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventSenderEntityId_IsDirty { get; private set; }

	    private short m_CommandEntityType;
        [System.Runtime.Serialization.DataMember]
	    public virtual short CommandEntityType
	    {
	    get
	    {
	        return m_CommandEntityType;
	    }
	    set
	    {
	        if ( (this.m_CommandEntityType.Equals(value) == false) )
	        {
	            this.m_CommandEntityType = value;
	            this.CommandEntityType_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandEntityType_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Command Entity Id column
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( CommandEntityId , ... ) ...'
	    // 
	    private System.Guid? m_CommandEntityId;

	    /// <summary>
		/// hardware condition: BaseOutput.Id 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? CommandEntityId
	    {
	    get
	    {
	        return m_CommandEntityId;
	    }
	    set
	    {
	        if ( (this.m_CommandEntityId != value ) )
	        {
	            this.m_CommandEntityId = value;
	            this.CommandEntityId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandEntityId_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable integer
	    // Necessary to avoid storing  in the Command Entity Start Hw Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // 
	    private int? m_CommandEntityStartHWId;

	    /// <summary>
		/// hardware condition: 
	/// if  ( CommandEntityType == Output ) AND ( CommandEntityId == 255 ) THEN stored value = 0
	/// else UIntHWId from loaded BaseOutput
	/// if  ( CommandEntityType == User ) AND ( CommandEntityId == 255 ) THEN stored value = UInt State
	/// else UIntHWId from loaded BaseUser
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual int? CommandEntityStartHWId
	    {
	    get
	    {
	        return m_CommandEntityStartHWId;
	    }
	    set
	    {
	        if ( (this.m_CommandEntityStartHWId != value ) )
	        {
	            this.m_CommandEntityStartHWId = value;
	            this.CommandEntityStartHWId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandEntityStartHWId_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable integer
	    // Necessary to avoid storing  in the Command Entity End Hw Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // 
	    private int? m_CommandEntityEndHWId;

	    /// <summary>
		/// hardware condition: 
	/// if  ( CommandEntityType == Output ) AND ( CommandEntityId == 255 ) THEN stored value = end of 255 Output records exist or not
	/// end of output ids only matters when start is zero
	/// eg filter down by 200 - 210 will say @ =0, more( cover everything 0-~max ) else @ < 255 
	/// else UIntHWId from loaded BaseOutput 
	/// if  ( CommandEntityType == User ) AND ( CommandEntityId == 255 ) && ( CommandEntityType == 0 ) THEN stored value = 255
	/// end of user state id is always identified by 255
	/// else UIntHWId from loaded BaseUser 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual int? CommandEntityEndHWId
	    {
	    get
	    {
	        return m_CommandEntityEndHWId;
	    }
	    set
	    {
	        if ( (this.m_CommandEntityEndHWId != value ) )
	        {
	            this.m_CommandEntityEndHWId = value;
	            this.CommandEntityEndHWId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandEntityEndHWId_IsDirty { get; private set; }

	    private byte m_CommandType;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte CommandType
	    {
	    get
	    {
	        return m_CommandType;
	    }
	    set
	    {
	        if ( (this.m_CommandType.Equals(value) == false) )
	        {
	            this.m_CommandType = value;
	            this.CommandType_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandType_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt16 in the hardware but must be stored in the signed .NET Int16
	    private short m_CommandSize;

	    /// <summary>
		/// GeneralConfig: Set with default value of 4
		/// 
	/// hardware condition: ThisUserNum_HWIdToCommand. can be in range 0-65535 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual ushort CommandSize
	    {
	    get
	    {
	        return unchecked((ushort)m_CommandSize);
	    }
	    set
	    {
	        // This compares the signed bit pattern, so the ushort and short views agree on what
	        // counts as a change.
	        if ( (this.m_CommandSize.Equals(unchecked((short)value)) == false) )
	        {
	            this.m_CommandSize = unchecked((short)value);
	            this.CommandSize_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// GeneralConfig: Set with default value of 4
		/// 
	/// hardware condition: ThisUserNum_HWIdToCommand. can be in range 0-65535 
		/// </summary>
	    public virtual short CommandSizeAsSigned
	    {
	    // This view shares its backing field and its dirty flag with CommandSize.
	    get
	    {
	        return m_CommandSize;
	    }
	    set
	    {
	        if ( (this.m_CommandSize.Equals(value) == false) )
	        {
	            this.m_CommandSize = value;
	            this.CommandSize_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandSize_IsDirty { get; private set; }

	    // Overload: This entity uses a arbitrary length buffer
	    // 
	    private byte[] m_CommandBuffer;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte[] CommandBuffer
	    {
	    get
	    {
	        return m_CommandBuffer;
	    }
	    set
	    {
	        // Here, too, a null on either side is always dirty, so the second null write still
	        // counts as a change.
	        if ( (this.m_CommandBuffer == null) || (value == null) )
	        {
	            this.CommandBuffer_IsDirty = true;
	        }
	        else if ( (this.m_CommandBuffer.Length == value.Length) )
	        {
	            int i = value.Length - 1;
	            while ( i >= 0 )
	            {
	                if ( (this.m_CommandBuffer[i].Equals(value[i]) == false) )
	                {
	                    this.CommandBuffer_IsDirty = true;
	                    break;
	                }
	                i--;
	            }
	        }
	        else
	        {
	            this.CommandBuffer_IsDirty = true;
	        }
	        // The array is kept by reference, so writing into it directly, as getCommandBufferFrom
	        // does, never raises CommandBuffer_IsDirty. Only the replacement in
	        // ReInitializeCommandBuffer raises it.
	        m_CommandBuffer = value;
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandBuffer_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Schedule Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( ScheduleId , ... ) ...'
	    // 
	    private System.Guid? m_ScheduleId;

	    /// <summary>
		/// hardware condition: BaseSchedule.Id
	/// if  EventEntityType = Schedule THEN UIntHWId from loaded BaseSchedule
	/// if  EventEntityType = Output THEN stored value is 255
	/// if  EventEntityType = Input THEN stored value is 255
	/// if  CommandEntityType = Output THEN stored value = 255
	/// if  CommandEntityType = User THEN stored value = 255 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? ScheduleId
	    {
	    get
	    {
	        return m_ScheduleId;
	    }
	    set
	    {
	        if ( (this.m_ScheduleId != value ) )
	        {
	            this.m_ScheduleId = value;
	            this.ScheduleId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool ScheduleId_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
	    public static byte UnusedEntityFlagsDefaultValue = 0x0;
	    private byte m_UnusedEntityFlags;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte UnusedEntityFlags
	    {
	    get
	    {
	        return m_UnusedEntityFlags;
	    }
	    set
	    {
	        if ( (this.m_UnusedEntityFlags.Equals(value) == false) )
	        {
	            this.m_UnusedEntityFlags = value;
	            this.UnusedEntityFlags_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
	    public static byte UnusedOptionsDefaultValue = 0x0;
	    private byte m_UnusedOptions;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte UnusedOptions
	    {
	    get
	    {
	        return m_UnusedOptions;
	    }
	    set
	    {
	        if ( (this.m_UnusedOptions.Equals(value) == false) )
	        {
	            this.m_UnusedOptions = value;
	            this.UnusedOptions_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool UnusedOptions_IsDirty { get; private set; }

	    // Overload: This entity uses a arbitrary length buffer
	    // 
	    private byte[] m_ConfigPadding;
	
	    /// <summary>
		/// hardware condition: always set this to 32 bytes of 0
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual byte[] ConfigPadding
	    {
	    get
	    {
	        return m_ConfigPadding;
	    }
	    set
	    {
	        // The content comparison and the rule that null is always dirty match the other buffer
	        // properties.
	        if ( (this.m_ConfigPadding == null) || (value == null) )
	        {
	            this.ConfigPadding_IsDirty = true;
	        }
	        else if ( (this.m_ConfigPadding.Length == value.Length) )
	        {
	            int i = value.Length - 1;
	            while ( i >= 0 )
	            {
	                if ( (this.m_ConfigPadding[i].Equals(value[i]) == false) )
	                {
	                    this.ConfigPadding_IsDirty = true;
	                    break;
	                }
	                i--;
	            }
	        }
	        else
	        {
	            this.ConfigPadding_IsDirty = true;
	        }
	        m_ConfigPadding = value;
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool ConfigPadding_IsDirty { get; private set; }

	    // Overload: Associaed enum but this value is stored as a numeric in the database
        [System.Runtime.Serialization.DataMember]
	    public static byte SyncStateDefaultValue = 0x00;
	    /// <summary>
	    /// The value is kept as a raw byte rather than an enum, so numbers outside the enum can be
	    /// stored without any error.
	    /// </summary>
	    private byte m_SyncState;

	    /// <summary>
		/// Overload: Associated enum SyncState
	    /// this value is stored as a numeric in the database
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual byte SyncState
	    {
	    get
	    {
	        return m_SyncState;
	    }
	    set
	    {
	        if ( (this.m_SyncState.Equals(value) == false) )
	        {
	            this.m_SyncState = value;
	            this.SyncState_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool SyncState_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Command Module Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( CommandModuleId , ... ) ...'
	    // 
	    private System.Guid? m_CommandModuleId;
	
	    /// <summary>
		/// hardware condition: BaseModule.Id 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? CommandModuleId
	    {
	    get
	    {
	        return m_CommandModuleId;
	    }
	    set
	    {
	        if ( (this.m_CommandModuleId != value ) )
	        {
	            this.m_CommandModuleId = value;
	            this.CommandModuleId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool CommandModuleId_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt32 in the hardware but must be stored in the signed .NET Int32
        [System.Runtime.Serialization.DataMember]
	    public static uint OwnerHWSerialNumberDefaultValue = 0x0;
	    /// <summary>
	    /// The unsigned 32-bit serial number is stored signed. For example, 0xFFFFFFFE is held as
	    /// -2.
	    /// </summary>
	    private int m_OwnerHWSerialNumber;

	    /// <summary>
		/// hardware condition: local hardware id unique across remotes. can be in range 0-0 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual uint OwnerHWSerialNumber
	    {
	    get
	    {
	        return unchecked((uint)m_OwnerHWSerialNumber);
	    }
	    set
	    {
	        if ( (this.m_OwnerHWSerialNumber.Equals(unchecked((int)value)) == false) )
	        {
	            this.m_OwnerHWSerialNumber = unchecked((int)value);
	            this.OwnerHWSerialNumber_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// hardware condition: local hardware id unique across remotes. can be in range 0-0 
		/// </summary>
	    public virtual int OwnerHWSerialNumberAsSigned
	    {
	    // This view shares its backing field and its dirty flag with OwnerHWSerialNumber.
	    get
	    {
	        return m_OwnerHWSerialNumber;
	    }
	    set
	    {
	        if ( (this.m_OwnerHWSerialNumber.Equals(value) == false) )
	        {
	            this.m_OwnerHWSerialNumber = value;
	            this.OwnerHWSerialNumber_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool OwnerHWSerialNumber_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt16 in the hardware but must be stored in the signed .NET Int16
        [System.Runtime.Serialization.DataMember]
	    public static ushort OwnerEntityTypeDefaultValue = 0x0;
	    /// <summary>
	    /// The unsigned 16-bit owner type is stored signed. For example, 0x8000 is held as -32768.
	    /// </summary>
	    private short m_OwnerEntityType;

	    /// <summary>
		/// hardware condition: IEntityType unique id define across all types. can be in range 0-0 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual ushort OwnerEntityType
	    {
	    get
	    {
	        return unchecked((ushort)m_OwnerEntityType);
	    }
	    set
	    {
	        if ( (this.m_OwnerEntityType.Equals(unchecked((short)value)) == false) )
	        {
	            this.m_OwnerEntityType = unchecked((short)value);
	            this.OwnerEntityType_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// hardware condition: IEntityType unique id define across all types. can be in range 0-0 
		/// </summary>
	    public virtual short OwnerEntityTypeAsSigned
	    {
	    // This view shares its backing field and its dirty flag with OwnerEntityType.
	    get
	    {
	        return m_OwnerEntityType;
	    }
	    set
	    {
	        if ( (this.m_OwnerEntityType.Equals(value) == false) )
	        {
	            this.m_OwnerEntityType = value;
	            this.OwnerEntityType_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool OwnerEntityType_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt32 in the hardware but must be stored in the signed .NET Int32
        [System.Runtime.Serialization.DataMember]
	    public static uint OwnerHWIdDefaultValue = 0x0;
	    /// <summary>
	    /// The unsigned 32-bit owner id is stored signed, with the bits unchanged.
	    /// </summary>
	    private int m_OwnerHWId;

	    /// <summary>
		/// hardware condition: unique within IEntityType unique id define across all types. can be in range 0-0 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual uint OwnerHWId
	    {
	    get
	    {
	        return unchecked((uint)m_OwnerHWId);
	    }
	    set
	    {
	        if ( (this.m_OwnerHWId.Equals(unchecked((int)value)) == false) )
	        {
	            this.m_OwnerHWId = unchecked((int)value);
	            this.OwnerHWId_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// hardware condition: unique within IEntityType unique id define across all types. can be in range 0-0 
		/// </summary>
	    public virtual int OwnerHWIdAsSigned
	    {
	    // This view shares its backing field and its dirty flag with OwnerHWId.
	    get
	    {
	        return m_OwnerHWId;
	    }
	    set
	    {
	        if ( (this.m_OwnerHWId.Equals(value) == false) )
	        {
	            this.m_OwnerHWId = value;
	            this.OwnerHWId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool OwnerHWId_IsDirty { get; private set; }

        [System.Runtime.Serialization.DataMember]
	    public static byte ScenarioNumberDefaultValue = 0x0;
	    private byte m_ScenarioNumber;
        [System.Runtime.Serialization.DataMember]
	    public virtual byte ScenarioNumber
	    {
	    get
	    {
	        return m_ScenarioNumber;
	    }
	    set
	    {
	        if ( (this.m_ScenarioNumber.Equals(value) == false) )
	        {
	            this.m_ScenarioNumber = value;
	            this.ScenarioNumber_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool ScenarioNumber_IsDirty { get; private set; }

	    // Overload: This entity uses unsigned UInt16 in the hardware but must be stored in the signed .NET Int16
        [System.Runtime.Serialization.DataMember]
	    public static ushort ScenarioIndexDefaultValue = 0x0;
	    /// <summary>
	    /// The unsigned 16-bit index is stored signed, with the bits unchanged.
	    /// </summary>
	    private short m_ScenarioIndex;

	    /// <summary>
		/// hardware condition: can be in range 0-0 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual ushort ScenarioIndex
	    {
	    get
	    {
	        return unchecked((ushort)m_ScenarioIndex);
	    }
	    set
	    {
	        if ( (this.m_ScenarioIndex.Equals(unchecked((short)value)) == false) )
	        {
	            this.m_ScenarioIndex = unchecked((short)value);
	            this.ScenarioIndex_IsDirty = true;
	        }
	    }
	    }

	    /// <summary>
		/// hardware condition: can be in range 0-0 
		/// </summary>
	    public virtual short ScenarioIndexAsSigned
	    {
	    // This view shares its backing field and its dirty flag with ScenarioIndex.
	    get
	    {
	        return m_ScenarioIndex;
	    }
	    set
	    {
	        if ( (this.m_ScenarioIndex.Equals(value) == false) )
	        {
	            this.m_ScenarioIndex = value;
	            this.ScenarioIndex_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool ScenarioIndex_IsDirty { get; private set; }

	    private short m_EventReasonType;
        [System.Runtime.Serialization.DataMember]
	    public virtual short EventReasonType
	    {
	    get
	    {
	        return m_EventReasonType;
	    }
	    set
	    {
	        if ( (this.m_EventReasonType.Equals(value) == false) )
	        {
	            this.m_EventReasonType = value;
	            this.EventReasonType_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventReasonType_IsDirty { get; private set; }

	    // Overload: This entity uses a nullable Guid
	    // Necessary to avoid storing  in the Event Module Id column
	    // This design could be used in related cases such as CommandEntityId
	    // 
	    // However, if a later function needs to filter by some other value that cannot be distinguished by the
	    // hardware code, it may be necessary to promote the underlying queries to 'WHERE IFNULL ( EventModuleId , ... ) ...'
	    // 
	    private System.Guid? m_EventModuleId;

	    /// <summary>
		/// hardware condition: BaseModule.Id 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
	    public virtual System.Guid? EventModuleId
	    {
	    get
	    {
	        return m_EventModuleId;
	    }
	    set
	    {
	        if ( (this.m_EventModuleId != value ) )
	        {
	            this.m_EventModuleId = value;
	            this.EventModuleId_IsDirty = true;
	        }
	    }
	    }
        [System.Runtime.Serialization.DataMember]
	    public virtual bool EventModuleId_IsDirty { get; private set; }

		/// <summary>
		/// Every _IsDirty flag is cleared here. A newly added property must be added to this list
		/// and to HasChanges, or its edits will never be cleared or never be reported.
		/// </summary>
		public override void ResetState()
		{
			// The base state is cleared first so that both levels end up clean. This method does
			// not change any values, only the flags.
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.Notes_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.ModuleId_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.EventEntityType_IsDirty = false;
			this.EventEntityId_IsDirty = false;
			this.EventUserId_IsDirty = false;
			this.EventEntityStartHWId_IsDirty = false;
			this.EventEntityEndHWId_IsDirty = false;
			this.EventNumber_IsDirty = false;
			this.EventBuffer_IsDirty = false;
			this.EventSenderEntityType_IsDirty = false;
			this.EventSenderEntityId_IsDirty = false;
			this.CommandEntityType_IsDirty = false;
			this.CommandEntityId_IsDirty = false;
			this.CommandEntityStartHWId_IsDirty = false;
			this.CommandEntityEndHWId_IsDirty = false;
			this.CommandType_IsDirty = false;
			this.CommandSize_IsDirty = false;
			this.CommandBuffer_IsDirty = false;
			this.ScheduleId_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.UnusedOptions_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.SyncState_IsDirty = false;
			this.CommandModuleId_IsDirty = false;
			this.OwnerHWSerialNumber_IsDirty = false;
			this.OwnerEntityType_IsDirty = false;
			this.OwnerHWId_IsDirty = false;
			this.ScenarioNumber_IsDirty = false;
			this.ScenarioIndex_IsDirty = false;
			this.EventReasonType_IsDirty = false;
			this.EventModuleId_IsDirty = false;
		} // ResetState


        /// <summary>
        /// This is true if any single field differs from its value at the last ResetState. The base
        /// class's own changes are not part of this check.
        /// </summary>
        public override bool HasChanges
		{
			get
			{
				return this.IsValid_IsDirty || this.DisplayName_IsDirty || this.Notes_IsDirty || this.HWId_IsDirty || this.HWState_IsDirty || this.ModuleId_IsDirty || this.LastSyncVersion_IsDirty || this.CurrentVersion_IsDirty || this.EventEntityType_IsDirty || this.EventEntityId_IsDirty || this.EventUserId_IsDirty || this.EventEntityStartHWId_IsDirty || this.EventEntityEndHWId_IsDirty || this.EventNumber_IsDirty || this.EventBuffer_IsDirty || this.EventSenderEntityType_IsDirty || this.EventSenderEntityId_IsDirty || this.CommandEntityType_IsDirty || this.CommandEntityId_IsDirty || this.CommandEntityStartHWId_IsDirty || this.CommandEntityEndHWId_IsDirty || this.CommandType_IsDirty || this.CommandSize_IsDirty || this.CommandBuffer_IsDirty || this.ScheduleId_IsDirty || this.UnusedEntityFlags_IsDirty || this.UnusedOptions_IsDirty || this.ConfigPadding_IsDirty || this.SyncState_IsDirty || this.CommandModuleId_IsDirty || this.OwnerHWSerialNumber_IsDirty || this.OwnerEntityType_IsDirty || this.OwnerHWId_IsDirty || this.ScenarioNumber_IsDirty || this.ScenarioIndex_IsDirty || this.EventReasonType_IsDirty || this.EventModuleId_IsDirty;
			}
		}


		public BaseMacro()
		{
			// The defaults are assigned through the setters, which marks the matching fields
			// dirty. The ResetState call at the end clears those flags, so a new instance starts
			// with no changes.
			this.IsValid = BaseMacro.IsValidDefaultValue;
			this.HWId = BaseMacro.HWIdDefaultValue;
			this.HWState = BaseMacro.HWStateDefaultValue;
			this.LastSyncVersion = BaseMacro.LastSyncVersionDefaultValue;
			this.CurrentVersion = BaseMacro.CurrentVersionDefaultValue;
			this.UnusedEntityFlags = BaseMacro.UnusedEntityFlagsDefaultValue;
			this.UnusedOptions = BaseMacro.UnusedOptionsDefaultValue;
			this.SyncState = BaseMacro.SyncStateDefaultValue;
			this.OwnerHWSerialNumber = BaseMacro.OwnerHWSerialNumberDefaultValue;
			this.OwnerEntityType = BaseMacro.OwnerEntityTypeDefaultValue;
			this.OwnerHWId = BaseMacro.OwnerHWIdDefaultValue;
			this.ScenarioNumber = BaseMacro.ScenarioNumberDefaultValue;
			this.ScenarioIndex = BaseMacro.ScenarioIndexDefaultValue;
			// ResetState is virtual, so an override in a derived class runs here before that
			// derived class's own constructor body has run.
			this.ResetState();
		}


        public override ushort GetHWEntityType()
        {
            // This is the fixed entity type code 8 for macros; it must match the type declared for
            // this entity in the hardware code.
            return (ushort)8;
        }
	}
	// End of BaseMacro
	
} // Dralelin.Core
