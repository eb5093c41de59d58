/*
 * Links one elevator to one button by their Guid ids, keeping a change flag for each id that
 * HasChanges combines and ResetState clears.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  [DataContract]
  public abstract class BaseElevatorElevatorButtonMapping : BaseEntity
  {
    
    [DataMember]
    public virtual System.Guid ElevatorId
    {
      get { return m_ElevatorId; }
      set
      {
        // Both ids start as Guid.Empty because the constructor assigns neither, so the first real
        // id assigned marks its flag.
        if (m_ElevatorId != value)
        {
          m_ElevatorId = value;
          ElevatorId_IsDirty = true;
        }
      }
    }
    
    private System.Guid m_ElevatorId;

    [DataMember]
    public virtual bool ElevatorId_IsDirty { get; private set; }
    
    [DataMember]
    public virtual System.Guid ButtonId
    {
      get { return m_ButtonId; }
      set
      {
        if (m_ButtonId != value)
        {
          m_ButtonId = value;
          ButtonId_IsDirty = true;
        }
      }
    }
    
    private System.Guid m_ButtonId;

    [DataMember]
    public virtual bool ButtonId_IsDirty { get; private set; }

    public override bool HasChanges
    {
      get
      {
        return ElevatorId_IsDirty || ButtonId_IsDirty;
      }
    }

    public BaseElevatorElevatorButtonMapping()
    {
      // Nothing has been assigned yet, so this only resets the base state and the two flags.
      ResetState();
    }
    
    public override void ResetState()
    {
      base.ResetState();
      ElevatorId_IsDirty = false;
      ButtonId_IsDirty = false;
    }

  }
}
