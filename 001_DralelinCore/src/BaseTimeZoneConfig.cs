/*
 * Holds one time-zone setting as a serializable entity: a standard offset, a daylight-saving
 * offset, and start and end dates and weekdays for daylight saving, plus hardware-binding, module
 * and sync-version fields. Each property setter writes its backing field and raises a matching
 * _IsDirty flag only when the new value differs. HasChanges ORs all those flags together. The
 * constructor fills fields from the public static default fields through the setters and then
 * calls ResetState, so a new instance starts with every flag clear.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract()]
    public abstract class BaseTimeZoneConfig : BaseEntity, IHWBoundEntity, IModuleId
    {
        #region Data Properties

        private Boolean m_IsValid;
        [DataMember()]
        public virtual Boolean IsValid
		{
			get { return m_IsValid; } 
			set
            {
                // The flag rises only on a real change, and nothing here clears it. Setting a
                // property back to its old value leaves the flag raised; only ResetState clears
                // it. Every scalar property below follows the same pattern.
                if (m_IsValid != value)
                {
                    m_IsValid = value;
					IsValid_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean IsValid_IsDirty { get; private set; }
        /// <summary>
        /// This default is public, static and writable. Assigning it changes the starting value of
        /// every instance constructed afterwards, because the constructor reads it at run time.
        /// </summary>
        [DataMember()]
        public static Boolean IsValidDefaultValue = true;

        private String m_DisplayName;
        [DataMember()]
        public virtual String DisplayName
		{
			get { return m_DisplayName; } 
			set
            {
                // String != compares contents, so assigning an equal string from elsewhere leaves
                // the flag unchanged. The field starts null because the constructor assigns no
                // display name.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
					DisplayName_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean DisplayName_IsDirty { get; private set; }

        private DateTime m_DSTEndDate;
        [DataMember()]
        public virtual DateTime DSTEndDate
		{
			get { return m_DSTEndDate; } 
			set
            {
                if (m_DSTEndDate != value)
                {
                    m_DSTEndDate = value;
					DSTEndDate_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean DSTEndDate_IsDirty { get; private set; }
        /// <summary>
        /// The start and end defaults carry DateTimeKind.Unspecified, so they hold no UTC or local
        /// meaning of their own. DateTime != compares ticks only, so a value that differs just in
        /// Kind does not count as a change.
        /// </summary>
        [DataMember()]
        public static DateTime DSTEndDateDefaultValue = new DateTime(2011, 11, 1, 2, 0, 0, DateTimeKind.Unspecified);

        private Byte m_DSTEndDayOfWeek;
        [DataMember()]
        public virtual Byte DSTEndDayOfWeek
		{
			get { return m_DSTEndDayOfWeek; } 
			set
            {
                if (m_DSTEndDayOfWeek != value)
                {
                    m_DSTEndDayOfWeek = value;
					DSTEndDayOfWeek_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean DSTEndDayOfWeek_IsDirty { get; private set; }
        [DataMember()]
        public static Byte DSTEndDayOfWeekDefaultValue = 0;

        private DateTime m_DSTStartDate;
        [DataMember()]
        public virtual DateTime DSTStartDate
		{
			get { return m_DSTStartDate; } 
			set
            {
                if (m_DSTStartDate != value)
                {
                    m_DSTStartDate = value;
					DSTStartDate_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean DSTStartDate_IsDirty { get; private set; }
        [DataMember()]
        public static DateTime DSTStartDateDefaultValue = new DateTime(2011, 3, 8, 2, 0, 0, DateTimeKind.Unspecified);

        private Byte m_DSTStartDayOfWeek;
        [DataMember()]
        public virtual Byte DSTStartDayOfWeek
		{
			get { return m_DSTStartDayOfWeek; } 
			set
            {
                if (m_DSTStartDayOfWeek != value)
                {
                    m_DSTStartDayOfWeek = value;
					DSTStartDayOfWeek_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean DSTStartDayOfWeek_IsDirty { get; private set; }
        [DataMember()]
        public static Byte DSTStartDayOfWeekDefaultValue = 0;

        private TimeSpan m_TimeZoneOffset;
        [DataMember()]
        public virtual TimeSpan TimeZoneOffset
		{
			get { return m_TimeZoneOffset; } 
			set
            {
                if (m_TimeZoneOffset != value)
                {
                    m_TimeZoneOffset = value;
					TimeZoneOffset_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean TimeZoneOffset_IsDirty { get; private set; }
        /// <summary>
        /// The standard offset defaults to minus five hours and DSTOffset below defaults to plus
        /// one hour. The code stores them as separate TimeSpans and never combines them.
        /// </summary>
        [DataMember()]
        public static TimeSpan TimeZoneOffsetDefaultValue = TimeSpan.FromHours(-5.0);

        private TimeSpan m_DSTOffset;
        [DataMember()]
        public virtual TimeSpan DSTOffset
		{
			get { return m_DSTOffset; } 
			set
            {
                if (m_DSTOffset != value)
                {
                    m_DSTOffset = value;
					DSTOffset_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean DSTOffset_IsDirty { get; private set; }
        [DataMember()]
        public static TimeSpan DSTOffsetDefaultValue = TimeSpan.FromHours(1.0);

        private Boolean m_IsReadOnly;
        [DataMember()]
        public virtual Boolean IsReadOnly
		{
			get { return m_IsReadOnly; } 
			set
            {
                if (m_IsReadOnly != value)
                {
                    m_IsReadOnly = value;
					IsReadOnly_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean IsReadOnly_IsDirty { get; private set; }
        [DataMember()]
        public static Boolean IsReadOnlyDefaultValue = false;

        private Boolean m_CanNotBeDeleted;
        [DataMember()]
        public virtual Boolean CanNotBeDeleted
		{
			get { return m_CanNotBeDeleted; } 
			set
            {
                if (m_CanNotBeDeleted != value)
                {
                    m_CanNotBeDeleted = value;
					CanNotBeDeleted_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean CanNotBeDeleted_IsDirty { get; private set; }
        [DataMember()]
        public static Boolean CanNotBeDeletedDefaultValue = false;

        private Byte m_UnusedEntityFlags;
        [DataMember()]
        public virtual Byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; } 
			set
            {
                if (m_UnusedEntityFlags != value)
                {
                    m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean UnusedEntityFlags_IsDirty { get; private set; }
        [DataMember()]
        public static Byte UnusedEntityFlagsDefaultValue = 0;

        private Byte[] m_ConfigPadding;
        [DataMember()]
        public virtual Byte[] ConfigPadding
		{
			get { return m_ConfigPadding; } 
			set
            {
                // A null on either side counts as a change, including assigning null over null, so
                // the flag can rise without the stored value changing.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // Equal-length arrays are compared element by element from the last index
                    // down, stopping at the first mismatch. For example, {1,2} replaced by {1,3}
                    // differs at index 1 and sets the flag, while {1,2} replaced by a new {1,2}
                    // leaves the flag as it was. A different length, such as {1,2,3}, falls to the
                    // else branch and marks the property dirty.
                    for (var i = (value.Length - 1); i >= 0; i--)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else ConfigPadding_IsDirty = true;
                // The array is stored by reference whatever the comparison found, so later
                // in-place edits to it never pass through this dirty check.
                m_ConfigPadding = value;
            }
        }
        [DataMember()]
        public virtual Boolean ConfigPadding_IsDirty { get; private set; }

        private Int32 m_HWId;
        [DataMember()]
        public virtual Int32 HWId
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
        [DataMember()]
        public virtual Boolean HWId_IsDirty { get; private set; }
        [DataMember()]
        public static Int32 HWIdDefaultValue = 0;

        private Byte m_HWState;
        [DataMember()]
        public virtual Byte HWState
		{
			get { return m_HWState; } 
			set
            {
                if (m_HWState != value)
                {
                    m_HWState = value;
					HWState_IsDirty = true;
                }
            }
		}
        [DataMember()]
        public virtual Boolean HWState_IsDirty { get; private set; }
        [DataMember()]
        public static Byte HWStateDefaultValue = 1;

		/// <summary>
		/// ModuleId has no default field and the constructor does not assign it, so it starts as
		/// Guid.Empty.
		/// </summary>
		private Guid m_ModuleId;
		[DataMember()]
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
		[DataMember()]
		public virtual Boolean ModuleId_IsDirty { get; private set; }

		/// <summary>
		/// Both version counters keep a signed Int32 backing field but expose it as UInt32 through
		/// unchecked casts, so no value overflows. For example, UInt32 4294967295 is stored as -1
		/// and read back unchanged, while the AsSigned view returns -1.
		/// </summary>
		private Int32 m_LastSyncVersion;
        [DataMember()]
        public virtual UInt32 LastSyncVersion
		{
			get { return unchecked((UInt32)m_LastSyncVersion); } 
			set
			{
				if (m_LastSyncVersion != unchecked((Int32)value))
				{
					m_LastSyncVersion = unchecked((Int32)value);
					LastSyncVersion_IsDirty = true;
				} 
			}
		}
		/// <summary>
		/// Shares the backing field and the LastSyncVersion_IsDirty flag with LastSyncVersion. It
		/// carries no DataMember, so serialization sees only the unsigned form.
		/// </summary>
		public virtual Int32 LastSyncVersionAsSigned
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
        [DataMember()]
        public virtual Boolean LastSyncVersion_IsDirty { get; private set; }
        [DataMember()]
        public static UInt32 LastSyncVersionDefaultValue = 0;

		private Int32 m_CurrentVersion;
        [DataMember()]
        public virtual UInt32 CurrentVersion
		{
			get { return unchecked((UInt32)m_CurrentVersion); } 
			set
			{
				if (m_CurrentVersion != unchecked((Int32)value))
				{
					m_CurrentVersion = unchecked((Int32)value);
					CurrentVersion_IsDirty = true;
				} 
			}
		}
		/// <summary>
		/// Same signed view as LastSyncVersionAsSigned, over CurrentVersion's field and flag.
		/// </summary>
		public virtual Int32 CurrentVersionAsSigned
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
        [DataMember()]
        public virtual Boolean CurrentVersion_IsDirty { get; private set; }
        [DataMember()]
        public static UInt32 CurrentVersionDefaultValue = 0;

        private Byte m_SyncState;
        [DataMember()]
        public virtual Byte SyncState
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
        [DataMember()]
        public virtual Boolean SyncState_IsDirty { get; private set; }
        [DataMember()]
        public static Byte SyncStateDefaultValue = 0;

		#endregion

		/// <summary>
		/// Does not read base.HasChanges, so only the flags declared in this class count. A new
		/// property needs its flag added both here and in ResetState, or its changes go unreported
		/// or are never cleared.
		/// </summary>
		public override Boolean HasChanges
		{
			get
			{
				return
					IsValid_IsDirty ||
					DisplayName_IsDirty ||
					DSTEndDate_IsDirty ||
					DSTEndDayOfWeek_IsDirty ||
					DSTStartDate_IsDirty ||
					DSTStartDayOfWeek_IsDirty ||
					TimeZoneOffset_IsDirty ||
					DSTOffset_IsDirty ||
					IsReadOnly_IsDirty ||
					CanNotBeDeleted_IsDirty ||
					UnusedEntityFlags_IsDirty ||
					ConfigPadding_IsDirty ||
					HWId_IsDirty ||
					HWState_IsDirty ||
					ModuleId_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					SyncState_IsDirty;
			}
		}

		/// <summary>
		/// Defaults go through the setters, which raise flags, so the trailing ResetState is needed
		/// for a fresh object to report HasChanges as false. DisplayName, ConfigPadding and
		/// ModuleId stay at null, null and Guid.Empty.
		/// </summary>
		public BaseTimeZoneConfig() : base()
        {
            IsValid = IsValidDefaultValue;
            DSTEndDate = DSTEndDateDefaultValue;
            DSTEndDayOfWeek = DSTEndDayOfWeekDefaultValue;
            DSTStartDate = DSTStartDateDefaultValue;
            DSTStartDayOfWeek = DSTStartDayOfWeekDefaultValue;
            TimeZoneOffset = TimeZoneOffsetDefaultValue;
            DSTOffset = DSTOffsetDefaultValue;
            IsReadOnly = IsReadOnlyDefaultValue;
            CanNotBeDeleted = CanNotBeDeletedDefaultValue;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            HWId = HWIdDefaultValue;
            HWState = HWStateDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;
            ResetState();
        }

		/// <summary>
		/// Calls the base reset first, then clears every flag declared in this class. The property
		/// values themselves are kept.
		/// </summary>
		public override void ResetState()
        {
			base.ResetState();
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			DSTEndDate_IsDirty = false;
			DSTEndDayOfWeek_IsDirty = false;
			DSTStartDate_IsDirty = false;
			DSTStartDayOfWeek_IsDirty = false;
			TimeZoneOffset_IsDirty = false;
			DSTOffset_IsDirty = false;
			IsReadOnly_IsDirty = false;
			CanNotBeDeleted_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
		}

        /// <summary>
        /// Returns the same number, 18, that TimeZoneConfigCustomDefault.SetValues writes into
        /// EntityType.
        /// </summary>
        public override UInt16 GetHWEntityType()
        {
			return 18;
        }
    }
}
