/*
 * Holds one hardware event record as a change-tracking entity. Every value sits in a private
 * field, and each setter except Data's writes that field only when the new value differs, then
 * raises a matching _IsDirty flag that HasChanges ORs together. Serial numbers and type codes are
 * stored signed but exposed unsigned, with ...AsSigned twins that read and write the same field
 * and share its flag. The constructor loads the static defaults through the setters and then calls
 * ResetState, so a new instance starts with every flag here false. ResetState can be called again
 * to make the current values the clean baseline.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
/// <summary>
/// Members tagged DataMember, including the _IsDirty flags and the static default fields, make up
/// the data contract. The ...AsSigned properties carry no DataMember, so only the unsigned form of
/// each serial number and type code is serialized. Because the flags are members too, a serialized
/// instance carries its dirty state along with its values. The class is abstract, so it is only
/// ever built as part of a derived type, which still runs this constructor.
/// </summary>
[DataContract]
public abstract class BaseHWEvent : BaseEntity, IEventDatabaseEntity
{
    /// <summary>
    /// No constructor default changes this field from zero, and HWIdDefaultValue is also zero, so
    /// the initial assignment leaves it and its flag as they are.
    /// </summary>
    private int m_HWId;
    private short m_HWSubId;
    /// <summary>
    /// Serial numbers are stored as a signed int although the public property is uint. In C#'s
    /// default unchecked context the casts reinterpret the same 32 bits, so uint 4294967295 is held
    /// here as -1 and reads back as 4294967295.
    /// </summary>
    private int m_GeneratingModuleHWSerialNumber;
    private byte m_EventType;
    private int m_ObjectModuleHWSerialNumber;
    /// <summary>
    /// Type codes are stored as a signed short behind a ushort property. For example, 65535 is held
    /// as -1, and 40000 is held as -25536.
    /// </summary>
    private short m_ObjectType;
    private int m_ObjectHWId;
    /// <summary>
    /// Null means no Guid is recorded. The setter treats null over null as no change.
    /// </summary>
    private Nullable<System.Guid> m_ObjectGuidId;
    private int m_SenderModuleHWSerialNumber;
    private short m_SenderType;
    private int m_SenderHWId;
    private Nullable<System.Guid> m_SenderGuidId;
    /// <summary>
    /// This field is never assigned by the constructor, so it starts false with its flag down.
    /// </summary>
    private bool m_WasReceivedLive;
    /// <summary>
    /// Holds whatever array reference the setter was given. The class keeps no copy of its own.
    /// </summary>
    private byte[] m_Data;
    /// <summary>
    /// Neither timestamp is set by the constructor, so both start at default(DateTime) until a
    /// caller assigns them.
    /// </summary>
    private System.DateTime m_UTCTimeStamp;
    private System.DateTime m_LocalTimeStamp;
    /// <summary>
    /// Seven extra-entity slots follow, each a module serial, a type code and an HWId. The
    /// constructor sets all seven to -1 in every signed view, while the object and sender triples
    /// start at zero.
    /// </summary>
    private int m_ExtraEntity1ModuleHWSerialNumber;
    private short m_ExtraEntity1Type;
    private int m_ExtraEntity1HWId;
    private int m_ExtraEntity2ModuleHWSerialNumber;
    private short m_ExtraEntity2Type;
    private int m_ExtraEntity2HWId;
    private int m_ExtraEntity3ModuleHWSerialNumber;
    private short m_ExtraEntity3Type;
    private int m_ExtraEntity3HWId;
    private int m_ExtraEntity4ModuleHWSerialNumber;
    private short m_ExtraEntity4Type;
    private int m_ExtraEntity4HWId;
    private int m_ExtraEntity5ModuleHWSerialNumber;
    private short m_ExtraEntity5Type;
    private int m_ExtraEntity5HWId;
    private int m_ExtraEntity6ModuleHWSerialNumber;
    private short m_ExtraEntity6Type;
    private int m_ExtraEntity6HWId;
    private int m_ExtraEntity7ModuleHWSerialNumber;
    private short m_ExtraEntity7Type;
    private int m_ExtraEntity7HWId;
    /// <summary>
    /// Every scalar property below follows this pattern. The getter returns the field, and the
    /// setter compares first, so assigning the current value leaves the flag alone. Setting HWId to
    /// 5 twice raises the flag once, and the second call does nothing.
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
        // The flag is only raised, never lowered, here. Setting HWId from 0 to 5 and back to 0
        // still leaves HWId_IsDirty true until ResetState runs.
        if (m_HWId != value)
        {
          m_HWId = value;
          HWId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// The private setter means only this class changes the flag, through the property setters and
    /// ResetState. Outside code can read it but cannot clear or raise it directly.
    /// </summary>
    [DataMember]
    public virtual Boolean HWId_IsDirty { get; private set; }

    [DataMember]
    public virtual short HWSubId
    {
      get
      {
        return m_HWSubId;
      }
      set
      {
        if (m_HWSubId != value)
        {
          m_HWSubId = value;
          HWSubId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean HWSubId_IsDirty { get; private set; }

    /// <summary>
    /// This is the unsigned view of the 32-bit serial. Values above 2147483647 land in the field as
    /// negative ints, and the getter turns them back.
    /// </summary>
    [DataMember]
    public virtual uint GeneratingModuleHWSerialNumber
    {
      get
      {
        return (uint)m_GeneratingModuleHWSerialNumber;
      }
      set
      {
        // The comparison runs on the signed storage, so it is effectively a bit comparison.
        // Assigning 4294967295 when the field already holds -1 counts as no change.
        if (m_GeneratingModuleHWSerialNumber != (int)value)
        {
          m_GeneratingModuleHWSerialNumber = (int)value;
          GeneratingModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// This view reads and writes the same field as GeneratingModuleHWSerialNumber. Setting -1 here
    /// makes the unsigned property return 4294967295.
    /// </summary>
    public virtual int GeneratingModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_GeneratingModuleHWSerialNumber;
      }
      set
      {
        if (m_GeneratingModuleHWSerialNumber != value)
        {
          m_GeneratingModuleHWSerialNumber = value;
          GeneratingModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// One flag covers both views of the field, so a change through either property is reported the
    /// same way by HasChanges.
    /// </summary>
    [DataMember]
    public virtual Boolean GeneratingModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual byte EventType
    {
      get
      {
        return m_EventType;
      }
      set
      {
        if (m_EventType != value)
        {
          m_EventType = value;
          EventType_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean EventType_IsDirty { get; private set; }

    /// <summary>
    /// This property follows the same unsigned-over-signed layout as the generating module serial.
    /// The flag is shared with ObjectModuleHWSerialNumberAsSigned.
    /// </summary>
    [DataMember]
    public virtual uint ObjectModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ObjectModuleHWSerialNumber;
      }
      set
      {
        if (m_ObjectModuleHWSerialNumber != (int)value)
        {
          m_ObjectModuleHWSerialNumber = (int)value;
          ObjectModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ObjectModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ObjectModuleHWSerialNumber;
      }
      set
      {
        if (m_ObjectModuleHWSerialNumber != value)
        {
          m_ObjectModuleHWSerialNumber = value;
          ObjectModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ObjectModuleHWSerialNumber_IsDirty { get; private set; }

    /// <summary>
    /// This is the ushort view of the 16-bit type field. Writing 40000 stores -25536, and reading
    /// returns 40000 again.
    /// </summary>
    [DataMember]
    public virtual ushort ObjectType
    {
      get
      {
        return (ushort)m_ObjectType;
      }
      set
      {
        // The new value is compared after the same cast used for storage, so 65535 over a stored
        // -1 is no change.
        if (m_ObjectType != (short)value)
        {
          m_ObjectType = (short)value;
          ObjectType_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// This reads and writes the raw short behind ObjectType and raises the same ObjectType_IsDirty
    /// flag.
    /// </summary>
    public virtual short ObjectTypeAsSigned
    {
      get
      {
        return m_ObjectType;
      }
      set
      {
        if (m_ObjectType != value)
        {
          m_ObjectType = value;
          ObjectType_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ObjectType_IsDirty { get; private set; }

    [DataMember]
    public virtual int ObjectHWId
    {
      get
      {
        return m_ObjectHWId;
      }
      set
      {
        if (m_ObjectHWId != value)
        {
          m_ObjectHWId = value;
          ObjectHWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ObjectHWId_IsDirty { get; private set; }

    /// <summary>
    /// The setter cannot use a plain field comparison alone, so it decides change from both
    /// HasValue and the Guid value.
    /// </summary>
    [DataMember]
    public virtual Nullable<System.Guid> ObjectGuidId
    {
      get
      {
        return m_ObjectGuidId;
      }
      set
      {
        // Local copies are taken so that the test below compares the old and new Nullable values
        // side by side.
        Nullable<System.Guid> a = m_ObjectGuidId;
        Nullable<System.Guid> b = value;
        // If exactly one side has a value, the outer test fails and the result is true, so the
        // value changed. If both have values, the two Guids are compared. If both are null, the
        // result is false, so null over null leaves the flag down.
        if ((a.HasValue == b.HasValue) ? a.HasValue ? a.GetValueOrDefault() != b.GetValueOrDefault() : false : true)
        {
          m_ObjectGuidId = value;
          ObjectGuidId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// This flag is raised by any of the three changing cases above: null to Guid, Guid to null, or
    /// Guid to a different Guid.
    /// </summary>
    [DataMember]
    public virtual Boolean ObjectGuidId_IsDirty { get; private set; }

    /// <summary>
    /// This property follows the same signed-storage, unsigned-view layout as the other module
    /// serials. Its AsSigned twin shares SenderModuleHWSerialNumber_IsDirty.
    /// </summary>
    [DataMember]
    public virtual uint SenderModuleHWSerialNumber
    {
      get
      {
        return (uint)m_SenderModuleHWSerialNumber;
      }
      set
      {
        if (m_SenderModuleHWSerialNumber != (int)value)
        {
          m_SenderModuleHWSerialNumber = (int)value;
          SenderModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int SenderModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_SenderModuleHWSerialNumber;
      }
      set
      {
        if (m_SenderModuleHWSerialNumber != value)
        {
          m_SenderModuleHWSerialNumber = value;
          SenderModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean SenderModuleHWSerialNumber_IsDirty { get; private set; }

    /// <summary>
    /// Values from 32768 to 65535 are stored as negative shorts, exactly as in ObjectType.
    /// </summary>
    [DataMember]
    public virtual ushort SenderType
    {
      get
      {
        return (ushort)m_SenderType;
      }
      set
      {
        if (m_SenderType != (short)value)
        {
          m_SenderType = (short)value;
          SenderType_IsDirty = true;
        }
      }
    }
    public virtual short SenderTypeAsSigned
    {
      get
      {
        return m_SenderType;
      }
      set
      {
        if (m_SenderType != value)
        {
          m_SenderType = value;
          SenderType_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean SenderType_IsDirty { get; private set; }

    [DataMember]
    public virtual int SenderHWId
    {
      get
      {
        return m_SenderHWId;
      }
      set
      {
        if (m_SenderHWId != value)
        {
          m_SenderHWId = value;
          SenderHWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean SenderHWId_IsDirty { get; private set; }

    /// <summary>
    /// The same three-way Nullable comparison as ObjectGuidId decides whether the sender Guid
    /// changed.
    /// </summary>
    [DataMember]
    public virtual Nullable<System.Guid> SenderGuidId
    {
      get
      {
        return m_SenderGuidId;
      }
      set
      {
        Nullable<System.Guid> a = m_SenderGuidId;
        Nullable<System.Guid> b = value;
        if ((a.HasValue == b.HasValue) ? a.HasValue ? a.GetValueOrDefault() != b.GetValueOrDefault() : false : true)
        {
          m_SenderGuidId = value;
          SenderGuidId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean SenderGuidId_IsDirty { get; private set; }

    /// <summary>
    /// A plain bool compare is enough here. Re-setting the same value leaves the flag down.
    /// </summary>
    [DataMember]
    public virtual bool WasReceivedLive
    {
      get
      {
        return m_WasReceivedLive;
      }
      set
      {
        if (m_WasReceivedLive != value)
        {
          m_WasReceivedLive = value;
          WasReceivedLive_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean WasReceivedLive_IsDirty { get; private set; }

    /// <summary>
    /// Unlike the other setters, this one always stores the new reference. It uses the array
    /// contents only to decide the dirty flag.
    /// </summary>
    [DataMember]
    public virtual byte[] Data
    {
      get
      {
        return m_Data;
      }
      set
      {
        // A null on either side counts as a change, including null replacing null. Assigning null
        // to a new instance therefore raises Data_IsDirty even though Data was already null.
        if (m_Data == null ||
            value == null)
        {
          Data_IsDirty = true;
        }
        else if (m_Data.Length == value.Length)
        {
          // Arrays of equal length are compared byte by byte from the last index downward,
          // stopping at the first difference. For example, {1,2,4} replacing {1,2,3} is caught at
          // index 2 on the first step. Two empty arrays compare equal because the loop body never
          // runs.
          for (int i = value.Length - 1; i >= 0; i--)
          {
            // A match on every byte leaves Data_IsDirty as it was, so an earlier true is kept
            // rather than cleared.
            if (m_Data[i] != value[i])
            {
              Data_IsDirty = true;
              break;
            }
          }
        }
        else
        {
          // Arrays of different lengths are treated as changed without scanning any bytes.
          Data_IsDirty = true;
        }
        // The reference is assigned even when the contents match, so the entity ends up holding
        // the caller's array instance. Later edits made directly to that array change Data without
        // passing through this check.
        m_Data = value;
      }
    }
    [DataMember]
    public virtual Boolean Data_IsDirty { get; private set; }

    /// <summary>
    /// DateTime inequality compares ticks only. A value that differs only in Kind counts as
    /// unchanged and leaves the flag down.
    /// </summary>
    [DataMember]
    public virtual System.DateTime UTCTimeStamp
    {
      get
      {
        return m_UTCTimeStamp;
      }
      set
      {
        if (m_UTCTimeStamp != value)
        {
          m_UTCTimeStamp = value;
          UTCTimeStamp_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean UTCTimeStamp_IsDirty { get; private set; }

    /// <summary>
    /// The local timestamp is stored and tracked on its own. Nothing here derives it from
    /// UTCTimeStamp or checks that the two agree.
    /// </summary>
    [DataMember]
    public virtual System.DateTime LocalTimeStamp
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
          LocalTimeStamp_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean LocalTimeStamp_IsDirty { get; private set; }

    /// <summary>
    /// This property belongs to the first extra-entity slot. The constructor sets it to
    /// ExtraEntity1ModuleHWSerialNumberDefaultValue, which is stored as -1.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity1ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity1ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity1ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity1ModuleHWSerialNumber = (int)value;
          ExtraEntity1ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// This is the signed view of slot 1's module serial. It returns -1 on a new instance and
    /// shares the slot's flag.
    /// </summary>
    public virtual int ExtraEntity1ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity1ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity1ModuleHWSerialNumber != value)
        {
          m_ExtraEntity1ModuleHWSerialNumber = value;
          ExtraEntity1ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity1ModuleHWSerialNumber_IsDirty { get; private set; }

    /// <summary>
    /// Slot 1's type code is stored as short -1 on a new instance and read back here as 65535.
    /// </summary>
    [DataMember]
    public virtual ushort ExtraEntity1Type
    {
      get
      {
        return (ushort)m_ExtraEntity1Type;
      }
      set
      {
        if (m_ExtraEntity1Type != (short)value)
        {
          m_ExtraEntity1Type = (short)value;
          ExtraEntity1Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity1TypeAsSigned
    {
      get
      {
        return m_ExtraEntity1Type;
      }
      set
      {
        if (m_ExtraEntity1Type != value)
        {
          m_ExtraEntity1Type = value;
          ExtraEntity1Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity1Type_IsDirty { get; private set; }

    /// <summary>
    /// Slot 1's HWId is a plain int with no unsigned view. It starts at
    /// ExtraEntity1HWIdDefaultValue.
    /// </summary>
    [DataMember]
    public virtual int ExtraEntity1HWId
    {
      get
      {
        return m_ExtraEntity1HWId;
      }
      set
      {
        if (m_ExtraEntity1HWId != value)
        {
          m_ExtraEntity1HWId = value;
          ExtraEntity1HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity1HWId_IsDirty { get; private set; }

    /// <summary>
    /// Slots 2 to 7 repeat slot 1's three fields exactly: serial with signed twin, type with signed
    /// twin, and HWId. Each field has its own flag.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity2ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity2ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity2ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity2ModuleHWSerialNumber = (int)value;
          ExtraEntity2ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ExtraEntity2ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity2ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity2ModuleHWSerialNumber != value)
        {
          m_ExtraEntity2ModuleHWSerialNumber = value;
          ExtraEntity2ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity2ModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual ushort ExtraEntity2Type
    {
      get
      {
        return (ushort)m_ExtraEntity2Type;
      }
      set
      {
        if (m_ExtraEntity2Type != (short)value)
        {
          m_ExtraEntity2Type = (short)value;
          ExtraEntity2Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity2TypeAsSigned
    {
      get
      {
        return m_ExtraEntity2Type;
      }
      set
      {
        if (m_ExtraEntity2Type != value)
        {
          m_ExtraEntity2Type = value;
          ExtraEntity2Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity2Type_IsDirty { get; private set; }

    [DataMember]
    public virtual int ExtraEntity2HWId
    {
      get
      {
        return m_ExtraEntity2HWId;
      }
      set
      {
        if (m_ExtraEntity2HWId != value)
        {
          m_ExtraEntity2HWId = value;
          ExtraEntity2HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity2HWId_IsDirty { get; private set; }

    /// <summary>
    /// Slot 3 uses the same storage, casts and constructor default of -1 as slot 1.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity3ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity3ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity3ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity3ModuleHWSerialNumber = (int)value;
          ExtraEntity3ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ExtraEntity3ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity3ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity3ModuleHWSerialNumber != value)
        {
          m_ExtraEntity3ModuleHWSerialNumber = value;
          ExtraEntity3ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity3ModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual ushort ExtraEntity3Type
    {
      get
      {
        return (ushort)m_ExtraEntity3Type;
      }
      set
      {
        if (m_ExtraEntity3Type != (short)value)
        {
          m_ExtraEntity3Type = (short)value;
          ExtraEntity3Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity3TypeAsSigned
    {
      get
      {
        return m_ExtraEntity3Type;
      }
      set
      {
        if (m_ExtraEntity3Type != value)
        {
          m_ExtraEntity3Type = value;
          ExtraEntity3Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity3Type_IsDirty { get; private set; }

    [DataMember]
    public virtual int ExtraEntity3HWId
    {
      get
      {
        return m_ExtraEntity3HWId;
      }
      set
      {
        if (m_ExtraEntity3HWId != value)
        {
          m_ExtraEntity3HWId = value;
          ExtraEntity3HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity3HWId_IsDirty { get; private set; }

    /// <summary>
    /// Slot 4 uses the same storage, casts and constructor default of -1 as slot 1.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity4ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity4ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity4ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity4ModuleHWSerialNumber = (int)value;
          ExtraEntity4ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ExtraEntity4ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity4ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity4ModuleHWSerialNumber != value)
        {
          m_ExtraEntity4ModuleHWSerialNumber = value;
          ExtraEntity4ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity4ModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual ushort ExtraEntity4Type
    {
      get
      {
        return (ushort)m_ExtraEntity4Type;
      }
      set
      {
        if (m_ExtraEntity4Type != (short)value)
        {
          m_ExtraEntity4Type = (short)value;
          ExtraEntity4Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity4TypeAsSigned
    {
      get
      {
        return m_ExtraEntity4Type;
      }
      set
      {
        if (m_ExtraEntity4Type != value)
        {
          m_ExtraEntity4Type = value;
          ExtraEntity4Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity4Type_IsDirty { get; private set; }

    [DataMember]
    public virtual int ExtraEntity4HWId
    {
      get
      {
        return m_ExtraEntity4HWId;
      }
      set
      {
        if (m_ExtraEntity4HWId != value)
        {
          m_ExtraEntity4HWId = value;
          ExtraEntity4HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity4HWId_IsDirty { get; private set; }

    /// <summary>
    /// Slot 5 uses the same storage, casts and constructor default of -1 as slot 1.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity5ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity5ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity5ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity5ModuleHWSerialNumber = (int)value;
          ExtraEntity5ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ExtraEntity5ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity5ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity5ModuleHWSerialNumber != value)
        {
          m_ExtraEntity5ModuleHWSerialNumber = value;
          ExtraEntity5ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity5ModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual ushort ExtraEntity5Type
    {
      get
      {
        return (ushort)m_ExtraEntity5Type;
      }
      set
      {
        if (m_ExtraEntity5Type != (short)value)
        {
          m_ExtraEntity5Type = (short)value;
          ExtraEntity5Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity5TypeAsSigned
    {
      get
      {
        return m_ExtraEntity5Type;
      }
      set
      {
        if (m_ExtraEntity5Type != value)
        {
          m_ExtraEntity5Type = value;
          ExtraEntity5Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity5Type_IsDirty { get; private set; }

    [DataMember]
    public virtual int ExtraEntity5HWId
    {
      get
      {
        return m_ExtraEntity5HWId;
      }
      set
      {
        if (m_ExtraEntity5HWId != value)
        {
          m_ExtraEntity5HWId = value;
          ExtraEntity5HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity5HWId_IsDirty { get; private set; }

    /// <summary>
    /// Slot 6 uses the same storage, casts and constructor default of -1 as slot 1.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity6ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity6ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity6ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity6ModuleHWSerialNumber = (int)value;
          ExtraEntity6ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ExtraEntity6ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity6ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity6ModuleHWSerialNumber != value)
        {
          m_ExtraEntity6ModuleHWSerialNumber = value;
          ExtraEntity6ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity6ModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual ushort ExtraEntity6Type
    {
      get
      {
        return (ushort)m_ExtraEntity6Type;
      }
      set
      {
        if (m_ExtraEntity6Type != (short)value)
        {
          m_ExtraEntity6Type = (short)value;
          ExtraEntity6Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity6TypeAsSigned
    {
      get
      {
        return m_ExtraEntity6Type;
      }
      set
      {
        if (m_ExtraEntity6Type != value)
        {
          m_ExtraEntity6Type = value;
          ExtraEntity6Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity6Type_IsDirty { get; private set; }

    [DataMember]
    public virtual int ExtraEntity6HWId
    {
      get
      {
        return m_ExtraEntity6HWId;
      }
      set
      {
        if (m_ExtraEntity6HWId != value)
        {
          m_ExtraEntity6HWId = value;
          ExtraEntity6HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity6HWId_IsDirty { get; private set; }

    /// <summary>
    /// Slot 7 is the last slot and uses the same storage, casts and defaults as slot 1.
    /// </summary>
    [DataMember]
    public virtual uint ExtraEntity7ModuleHWSerialNumber
    {
      get
      {
        return (uint)m_ExtraEntity7ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity7ModuleHWSerialNumber != (int)value)
        {
          m_ExtraEntity7ModuleHWSerialNumber = (int)value;
          ExtraEntity7ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    public virtual int ExtraEntity7ModuleHWSerialNumberAsSigned
    {
      get
      {
        return m_ExtraEntity7ModuleHWSerialNumber;
      }
      set
      {
        if (m_ExtraEntity7ModuleHWSerialNumber != value)
        {
          m_ExtraEntity7ModuleHWSerialNumber = value;
          ExtraEntity7ModuleHWSerialNumber_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity7ModuleHWSerialNumber_IsDirty { get; private set; }

    [DataMember]
    public virtual ushort ExtraEntity7Type
    {
      get
      {
        return (ushort)m_ExtraEntity7Type;
      }
      set
      {
        if (m_ExtraEntity7Type != (short)value)
        {
          m_ExtraEntity7Type = (short)value;
          ExtraEntity7Type_IsDirty = true;
        }
      }
    }
    public virtual short ExtraEntity7TypeAsSigned
    {
      get
      {
        return m_ExtraEntity7Type;
      }
      set
      {
        if (m_ExtraEntity7Type != value)
        {
          m_ExtraEntity7Type = value;
          ExtraEntity7Type_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity7Type_IsDirty { get; private set; }

    /// <summary>
    /// Slot 7's HWId is the last tracked field. Its flag is also the last one read by HasChanges
    /// and cleared by ResetState.
    /// </summary>
    [DataMember]
    public virtual int ExtraEntity7HWId
    {
      get
      {
        return m_ExtraEntity7HWId;
      }
      set
      {
        if (m_ExtraEntity7HWId != value)
        {
          m_ExtraEntity7HWId = value;
          ExtraEntity7HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual Boolean ExtraEntity7HWId_IsDirty { get; private set; }


    /// <summary>
    /// This override reports true if any field declared in this class has been changed since the
    /// last ResetState. It does not call base.HasChanges.
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        // The OR stops at the first true flag. A new field added to this class must be listed here
        // and cleared in ResetState, or its changes go unreported.
        return HWId_IsDirty ||
               HWSubId_IsDirty ||
               GeneratingModuleHWSerialNumber_IsDirty ||
               EventType_IsDirty ||
               ObjectModuleHWSerialNumber_IsDirty ||
               ObjectType_IsDirty ||
               ObjectHWId_IsDirty ||
               ObjectGuidId_IsDirty ||
               SenderModuleHWSerialNumber_IsDirty ||
               SenderType_IsDirty ||
               SenderHWId_IsDirty ||
               SenderGuidId_IsDirty ||
               WasReceivedLive_IsDirty ||
               Data_IsDirty ||
               UTCTimeStamp_IsDirty ||
               LocalTimeStamp_IsDirty ||
               ExtraEntity1ModuleHWSerialNumber_IsDirty ||
               ExtraEntity1Type_IsDirty ||
               ExtraEntity1HWId_IsDirty ||
               ExtraEntity2ModuleHWSerialNumber_IsDirty ||
               ExtraEntity2Type_IsDirty ||
               ExtraEntity2HWId_IsDirty ||
               ExtraEntity3ModuleHWSerialNumber_IsDirty ||
               ExtraEntity3Type_IsDirty ||
               ExtraEntity3HWId_IsDirty ||
               ExtraEntity4ModuleHWSerialNumber_IsDirty ||
               ExtraEntity4Type_IsDirty ||
               ExtraEntity4HWId_IsDirty ||
               ExtraEntity5ModuleHWSerialNumber_IsDirty ||
               ExtraEntity5Type_IsDirty ||
               ExtraEntity5HWId_IsDirty ||
               ExtraEntity6ModuleHWSerialNumber_IsDirty ||
               ExtraEntity6Type_IsDirty ||
               ExtraEntity6HWId_IsDirty ||
               ExtraEntity7ModuleHWSerialNumber_IsDirty ||
               ExtraEntity7Type_IsDirty ||
               ExtraEntity7HWId_IsDirty;
      }
    }

    /// <summary>
    /// These are public static fields shared by all instances and read each time the constructor
    /// runs. Assigning one changes the starting value of instances created afterward but not of
    /// existing ones.
    /// </summary>
    [DataMember]
    public static int HWIdDefaultValue = 0;
    [DataMember]
    public static short HWSubIdDefaultValue = 0;
    /// <summary>
    /// This is all ones as a uint, which is stored as int -1 by the setter. It matches the type
    /// default 65535, stored as short -1, and the HWId default of -1.
    /// </summary>
    [DataMember]
    public static uint ExtraEntity1ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity1TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity1HWIdDefaultValue = -1;
    [DataMember]
    public static uint ExtraEntity2ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity2TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity2HWIdDefaultValue = -1;
    [DataMember]
    public static uint ExtraEntity3ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity3TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity3HWIdDefaultValue = -1;
    [DataMember]
    public static uint ExtraEntity4ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity4TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity4HWIdDefaultValue = -1;
    [DataMember]
    public static uint ExtraEntity5ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity5TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity5HWIdDefaultValue = -1;
    [DataMember]
    public static uint ExtraEntity6ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity6TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity6HWIdDefaultValue = -1;
    [DataMember]
    public static uint ExtraEntity7ModuleHWSerialNumberDefaultValue = 4294967295U;
    [DataMember]
    public static ushort ExtraEntity7TypeDefaultValue = 65535;
    [DataMember]
    public static int ExtraEntity7HWIdDefaultValue = -1;

    /// <summary>
    /// The order matters: the defaults go in through the property setters, which may raise flags,
    /// and only then does ResetState clear them. Fields not assigned here keep their CLR defaults
    /// of zero, false, null or default(DateTime).
    /// </summary>
    public BaseHWEvent()
    {
      // HWIdDefaultValue is 0, the same as the field's initial value, so this setter call raises
      // no flag. Any nonzero default would raise it, and ResetState would then clear it.
      this.HWId = BaseHWEvent.HWIdDefaultValue;
      this.HWSubId = BaseHWEvent.HWSubIdDefaultValue;
      // The default stores -1, which differs from the field's initial 0, so this call raises
      // ExtraEntity1ModuleHWSerialNumber_IsDirty. The flag is cleared again at the end of the
      // constructor.
      this.ExtraEntity1ModuleHWSerialNumber = BaseHWEvent.ExtraEntity1ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity1Type = BaseHWEvent.ExtraEntity1TypeDefaultValue;
      this.ExtraEntity1HWId = BaseHWEvent.ExtraEntity1HWIdDefaultValue;
      this.ExtraEntity2ModuleHWSerialNumber = BaseHWEvent.ExtraEntity2ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity2Type = BaseHWEvent.ExtraEntity2TypeDefaultValue;
      this.ExtraEntity2HWId = BaseHWEvent.ExtraEntity2HWIdDefaultValue;
      this.ExtraEntity3ModuleHWSerialNumber = BaseHWEvent.ExtraEntity3ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity3Type = BaseHWEvent.ExtraEntity3TypeDefaultValue;
      this.ExtraEntity3HWId = BaseHWEvent.ExtraEntity3HWIdDefaultValue;
      this.ExtraEntity4ModuleHWSerialNumber = BaseHWEvent.ExtraEntity4ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity4Type = BaseHWEvent.ExtraEntity4TypeDefaultValue;
      this.ExtraEntity4HWId = BaseHWEvent.ExtraEntity4HWIdDefaultValue;
      this.ExtraEntity5ModuleHWSerialNumber = BaseHWEvent.ExtraEntity5ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity5Type = BaseHWEvent.ExtraEntity5TypeDefaultValue;
      this.ExtraEntity5HWId = BaseHWEvent.ExtraEntity5HWIdDefaultValue;
      this.ExtraEntity6ModuleHWSerialNumber = BaseHWEvent.ExtraEntity6ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity6Type = BaseHWEvent.ExtraEntity6TypeDefaultValue;
      this.ExtraEntity6HWId = BaseHWEvent.ExtraEntity6HWIdDefaultValue;
      this.ExtraEntity7ModuleHWSerialNumber = BaseHWEvent.ExtraEntity7ModuleHWSerialNumberDefaultValue;
      this.ExtraEntity7Type = BaseHWEvent.ExtraEntity7TypeDefaultValue;
      this.ExtraEntity7HWId = BaseHWEvent.ExtraEntity7HWIdDefaultValue;
      // This must come after every default assignment. Without it, a new instance would report
      // HasChanges as true because of the extra-entity defaults set above.
      this.ResetState();
    }

    /// <summary>
    /// Clears every flag declared here but leaves all values as they are, so the current values
    /// become the baseline for later comparisons.
    /// </summary>
    public override void ResetState()
    {
      // The base state is reset first, and then this class's flags are cleared.
      base.ResetState();
      // Each flag set by a setter above has a matching line in this list. HWId_IsDirty is the
      // first.
      this.HWId_IsDirty = false;
      this.HWSubId_IsDirty = false;
      this.GeneratingModuleHWSerialNumber_IsDirty = false;
      this.EventType_IsDirty = false;
      this.ObjectModuleHWSerialNumber_IsDirty = false;
      this.ObjectType_IsDirty = false;
      this.ObjectHWId_IsDirty = false;
      this.ObjectGuidId_IsDirty = false;
      this.SenderModuleHWSerialNumber_IsDirty = false;
      this.SenderType_IsDirty = false;
      this.SenderHWId_IsDirty = false;
      this.SenderGuidId_IsDirty = false;
      this.WasReceivedLive_IsDirty = false;
      this.Data_IsDirty = false;
      this.UTCTimeStamp_IsDirty = false;
      this.LocalTimeStamp_IsDirty = false;
      this.ExtraEntity1ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity1Type_IsDirty = false;
      this.ExtraEntity1HWId_IsDirty = false;
      this.ExtraEntity2ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity2Type_IsDirty = false;
      this.ExtraEntity2HWId_IsDirty = false;
      this.ExtraEntity3ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity3Type_IsDirty = false;
      this.ExtraEntity3HWId_IsDirty = false;
      this.ExtraEntity4ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity4Type_IsDirty = false;
      this.ExtraEntity4HWId_IsDirty = false;
      this.ExtraEntity5ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity5Type_IsDirty = false;
      this.ExtraEntity5HWId_IsDirty = false;
      this.ExtraEntity6ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity6Type_IsDirty = false;
      this.ExtraEntity6HWId_IsDirty = false;
      this.ExtraEntity7ModuleHWSerialNumber_IsDirty = false;
      this.ExtraEntity7Type_IsDirty = false;
      this.ExtraEntity7HWId_IsDirty = false;
    }

    /// <summary>
    /// Returns the same fixed code for every instance regardless of field values, unless a derived
    /// type overrides it again.
    /// </summary>
    public override ushort GetHWEntityType()
    {
      return 17;
    }

}
}
