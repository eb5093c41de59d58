/*
 * Holds one record pairing a Guid-identified global access level with a Guid-identified schedule,
 * plus display names, serial numbers, ten area flags and a byte mask, and tracks which fields
 * changed since the last reset. Each property setter compares the new value with the stored one
 * and raises that field's dirty flag only on a real change. HasChanges ORs the flags and
 * ResetState clears them. The constructor applies the public static defaults through the setters
 * and then calls ResetState, so a fresh object starts clean.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseAccessLevelGlobalSchedule : BaseEntity
    {
		/// <summary>
		/// These defaults are mutable public statics shared by every instance, so reassigning one
		/// changes the starting value of each object built afterward. The -1 for ScheduleHWId
		/// differs from the field's zero, so the constructor's assignment marks it dirty until
		/// ResetState clears it.
		/// </summary>
		[DataMember]
		public static int ScheduleHWIdDefaultValue = -1;
		[DataMember]
		public static bool Area1DefaultValue = false;
		[DataMember]
		public static bool Area2DefaultValue = false;
		[DataMember]
		public static bool Area3DefaultValue = false;
		[DataMember]
		public static bool Area4DefaultValue = false;
		[DataMember]
		public static bool Area5DefaultValue = false;
		[DataMember]
		public static bool Area6DefaultValue = false;
		[DataMember]
		public static bool Area7DefaultValue = false;
		[DataMember]
		public static bool Area8DefaultValue = false;
		[DataMember]
		public static bool Area9DefaultValue = false;
		[DataMember]
		public static bool Area10DefaultValue = false;

		/// <summary>
		/// Only the property setters write these fields, which keeps each dirty flag in step with
		/// its field.
		/// </summary>
		private Guid m_AccessLevelGlobalId;
		private Guid m_ScheduleId;
		private int m_ScheduleHWId;
		/// <summary>
		/// Stored signed but exposed through both a uint? and an int? view; null means no serial
		/// number in either view.
		/// </summary>
		private int? m_HWSerialNumber;
		private string m_AccessLevelGlobalDisplayName;
		private string m_SerialNumber;
		private string m_ScheduleDisplayName;
		private bool m_Area1;
		private bool m_Area2;
		private bool m_Area3;
		private bool m_Area4;
		private bool m_Area5;
		private bool m_Area6;
		private bool m_Area7;
		private bool m_Area8;
		private bool m_Area9;
		private bool m_Area10;
		private byte[] m_AreaBitMask;

		[DataMember]
		public virtual Guid AccessLevelGlobalId
        {
            get { return m_AccessLevelGlobalId; }
            set
            {
                // Every scalar setter here follows this shape: it stores the value and marks dirty
                // only when the value differs, so assigning the current value again leaves
                // HasChanges unaffected.
                if (m_AccessLevelGlobalId != value)
                {
                    m_AccessLevelGlobalId = value;
                    AccessLevelGlobalId_IsDirty = true;
                }
            }
        }

		/// <summary>
		/// The private setter means only this class's property setters and ResetState can change
		/// the flag; the public getter lets callers see which single field changed.
		/// </summary>
		[DataMember]
		public virtual bool AccessLevelGlobalId_IsDirty { get; private set; }

		[DataMember]
		public virtual Guid ScheduleId
        {
            get { return m_ScheduleId; }
            set
            {
                if (m_ScheduleId != value)
                {
                    m_ScheduleId = value;
                    ScheduleId_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool ScheduleId_IsDirty { get; private set; }

		[DataMember]
		public virtual int ScheduleHWId
        {
            get { return m_ScheduleHWId; }
            set
            {
                if (m_ScheduleHWId != value)
                {
                    m_ScheduleHWId = value;
                    ScheduleHWId_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool ScheduleHWId_IsDirty { get; private set; }

		[DataMember]
		public virtual uint? HWSerialNumber
        {
            // In the default unchecked context the cast reinterprets the signed bits: a stored -1
            // reads back as 4294967295, and null stays null.
            get { return (uint?)m_HWSerialNumber; }
            set
            {
                // Comparing in the uint? view means null versus any number counts as a change,
                // while writing the same number again does not.
                if( ((uint?)m_HWSerialNumber) != value )
                {
                    m_HWSerialNumber = (int?)value;
                    HWSerialNumber_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Second view of the same field without [DataMember]; it writes m_HWSerialNumber directly
        /// and shares HWSerialNumber_IsDirty, so a change through either view marks the one flag.
        /// </summary>
        public virtual int? HWSerialNumberAsSigned
        {
            get { return m_HWSerialNumber; }
            set
            {
                if( m_HWSerialNumber != value )
                {
                    m_HWSerialNumber = value;
                    HWSerialNumber_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool HWSerialNumber_IsDirty { get; private set; }

		[DataMember]
		public virtual string AccessLevelGlobalDisplayName
        {
            get { return m_AccessLevelGlobalDisplayName; }
            set
            {
                // String != compares contents, so assigning an equal but separate string is not a
                // change, while null versus an empty string is.
                if (m_AccessLevelGlobalDisplayName != value)
                {
                    m_AccessLevelGlobalDisplayName = value;
                    AccessLevelGlobalDisplayName_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool AccessLevelGlobalDisplayName_IsDirty { get; private set; }

		[DataMember]
		public virtual string SerialNumber
        {
            get { return m_SerialNumber; }
            set
            {
                if (m_SerialNumber != value)
                {
                    m_SerialNumber = value;
                    SerialNumber_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool SerialNumber_IsDirty { get; private set; }

		[DataMember]
		public virtual string ScheduleDisplayName
        {
            get { return m_ScheduleDisplayName; }
            set
            {
                if (m_ScheduleDisplayName != value)
                {
                    m_ScheduleDisplayName = value;
                    ScheduleDisplayName_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool ScheduleDisplayName_IsDirty { get; private set; }

		/// <summary>
		/// Area1 through Area10 are independent flags with identical change tracking; these setters
		/// neither read nor write AreaBitMask.
		/// </summary>
		[DataMember]
		public virtual bool Area1
        {
            get { return m_Area1; }
            set
            {
                if (m_Area1 != value)
                {
                    m_Area1 = value;
                    Area1_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area1_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area2
        {
            get { return m_Area2; }
            set
            {
                if (m_Area2 != value)
                {
                    m_Area2 = value;
                    Area2_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area2_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area3
        {
            get { return m_Area3; }
            set
            {
                if (m_Area3 != value)
                {
                    m_Area3 = value;
                    Area3_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area3_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area4
        {
            get { return m_Area4; }
            set
            {
                if (m_Area4 != value)
                {
                    m_Area4 = value;
                    Area4_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area4_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area5
        {
            get { return m_Area5; }
            set
            {
                if (m_Area5 != value)
                {
                    m_Area5 = value;
                    Area5_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area5_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area6
        {
            get { return m_Area6; }
            set
            {
                if (m_Area6 != value)
                {
                    m_Area6 = value;
                    Area6_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area6_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area7
        {
            get { return m_Area7; }
            set
            {
                if (m_Area7 != value)
                {
                    m_Area7 = value;
                    Area7_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area7_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area8
        {
            get { return m_Area8; }
            set
            {
                if (m_Area8 != value)
                {
                    m_Area8 = value;
                    Area8_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area8_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area9
        {
            get { return m_Area9; }
            set
            {
                if (m_Area9 != value)
                {
                    m_Area9 = value;
                    Area9_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area9_IsDirty { get; private set; }

		[DataMember]
		public virtual bool Area10
        {
            get { return m_Area10; }
            set
            {
                if (m_Area10 != value)
                {
                    m_Area10 = value;
                    Area10_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool Area10_IsDirty { get; private set; }

		[DataMember]
		public virtual byte[] AreaBitMask
        {
            get { return m_AreaBitMask; }
            set
            {
                // Any assignment with a null on either side marks dirty, including null over null,
                // so the first assignment after construction always counts as a change because the
                // field starts null.
                if( m_AreaBitMask == null || value == null )
                {
                    AreaBitMask_IsDirty = true;
                }
                else if( m_AreaBitMask.Length == value.Length )
                {
                    // With equal lengths, bytes are compared from the last one down, stopping at
                    // the first difference; equal contents leave the flag as it was.
                    for( int i = value.Length-1; i >= 0; i-- )
                    {
                        if( m_AreaBitMask[i] != value[i] )
                        {
                            AreaBitMask_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    // A length change always counts as a change, without comparing bytes.
                    AreaBitMask_IsDirty = true;
                }
                
                // The caller's array reference is stored, not copied, so later edits to its bytes
                // do not raise the flag; only a fresh assignment through this setter is compared.
                m_AreaBitMask = value;
            }
        }

		[DataMember]
		public virtual bool AreaBitMask_IsDirty { get; private set; }


		/// <summary>
		/// True if any field of this class changed since the last ResetState; it does not combine
		/// in the base class's HasChanges.
		/// </summary>
		public override bool HasChanges
        {
            get
            {
                return AccessLevelGlobalId_IsDirty ||
                       ScheduleId_IsDirty ||
                       ScheduleHWId_IsDirty ||
                       HWSerialNumber_IsDirty ||
                       AccessLevelGlobalDisplayName_IsDirty ||
                       SerialNumber_IsDirty ||
                       ScheduleDisplayName_IsDirty ||
                       Area1_IsDirty ||
                       Area2_IsDirty ||
                       Area3_IsDirty ||
                       Area4_IsDirty ||
                       Area5_IsDirty ||
                       Area6_IsDirty ||
                       Area7_IsDirty ||
                       Area8_IsDirty ||
                       Area9_IsDirty ||
                       Area10_IsDirty ||
                       AreaBitMask_IsDirty;
            }
        }


		/// <summary>
		/// ScheduleHWId's -1 differs from the zeroed field, so its setter marks dirty; the false
		/// Area defaults equal the false fields and mark nothing. The Guids, strings, serial number
		/// and mask keep their default values. Because the setters and ResetState are virtual, any
		/// override runs here before a subclass constructor body.
		/// </summary>
		public BaseAccessLevelGlobalSchedule()
        {
          ScheduleHWId = ScheduleHWIdDefaultValue;
          Area1 = Area1DefaultValue;
          Area2 = Area2DefaultValue;
          Area3 = Area3DefaultValue;
          Area4 = Area4DefaultValue;
          Area5 = Area5DefaultValue;
          Area6 = Area6DefaultValue;
          Area7 = Area7DefaultValue;
          Area8 = Area8DefaultValue;
          Area9 = Area9DefaultValue;
          Area10 = Area10DefaultValue;

          // Clears the flags raised by the default assignments above, so a new object reports
          // HasChanges as false.
          ResetState();
        }


		/// <summary>
		/// Calls the base implementation first, then clears every dirty flag declared here; field
		/// values are kept, and only the record of changes is dropped.
		/// </summary>
		public override void ResetState()
        {
            base.ResetState();

			AccessLevelGlobalId_IsDirty = false;
			ScheduleId_IsDirty = false;
			ScheduleHWId_IsDirty = false;
			HWSerialNumber_IsDirty = false;
			AccessLevelGlobalDisplayName_IsDirty = false;
			SerialNumber_IsDirty = false;
			ScheduleDisplayName_IsDirty = false;
			Area1_IsDirty = false;
			Area2_IsDirty = false;
			Area3_IsDirty = false;
			Area4_IsDirty = false;
			Area5_IsDirty = false;
			Area6_IsDirty = false;
			Area7_IsDirty = false;
			Area8_IsDirty = false;
			Area9_IsDirty = false;
			Area10_IsDirty = false;
			AreaBitMask_IsDirty = false;

        }


        public override ushort GetHWEntityType()
        {
            // A fixed code, the same for every instance and independent of any field value.
            return 2059;
        }
    }
}
