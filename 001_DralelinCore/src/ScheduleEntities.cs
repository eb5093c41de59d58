using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// This is a change-tracked schedule record. Every setter flags its own field, and ResetState
	/// clears all flags after a sync or load.
	/// </summary>
	[DataContract]
	public abstract class BaseSchedule : BaseEntity, IHWUniversalEntity, IStandardEntity, ILabeledEntity
	{
		#region Members
		private bool	m_IsValid;
		private bool	m_IsReadOnly;
		private string	m_DisplayName;
		private string	m_Notes;
		private int	m_HWId;
		private DateTime	m_CycleStartDate;
		private int	m_CycleLength;
		private byte	m_UnusedEntityFlags;
		private byte[]	m_ConfigPadding;
		private byte	m_OfflineSyncState;
		#endregion
		#region DefaultValues
		/// <summary>Default value for IsValid.</summary>
		[DataMember]
		public static bool			IsValidDefaultValue = true;
		/// <summary>Default value for IsReadOnly.</summary>
		[DataMember]
		public static bool			IsReadOnlyDefaultValue = false;
		/// <summary>Default value for HWId.</summary>
		[DataMember]
		public static int			HWIdDefaultValue = -1;
		/// <summary>Default value for CycleStartDate.</summary>
		[DataMember]
		public static DateTime			CycleStartDateDefaultValue = DateTime.UtcNow.Date;
		/// <summary>Default value for CycleLength.</summary>
		[DataMember]
		public static int			CycleLengthDefaultValue = 7;
		/// <summary>Default value for UnusedEntityFlags.</summary>
		[DataMember]
		public static byte			UnusedEntityFlagsDefaultValue = 0x00;
		/// <summary>Default value for OfflineSyncState.</summary>
		[DataMember]
		public static byte			OfflineSyncStateDefaultValue = 0x00;
		#endregion
		#region Properties
		/// <summary>
		/// False if the schedule is in a broken state.
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				// Only a real change sets the flag. Assigning the current value leaves HasChanges
				// untouched.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				} /* If Changed */
			} /* set IsValid */
		} /* IsValid */

		/// <summary>
		/// Set only by the setter above and cleared only by ResetState.
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

		/// <summary>
		/// True if the schedule is read-only.
		/// </summary>
		[DataMember]
		public virtual bool IsReadOnly
		{
			get
			{
				return m_IsReadOnly;
			}
			set
			{
				if (m_IsReadOnly != value)
				{
					m_IsReadOnly = value;
					IsReadOnly_IsDirty = true;
				} /* If Changed */
			} /* set IsReadOnly */
		} /* IsReadOnly */

		[DataMember]
		public virtual bool IsReadOnly_IsDirty { get; private set; }

		/// <summary>
		/// The name of the schedule.
		/// </summary>
		[DataMember]
		public virtual string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				// String != compares contents, so assigning an equal string does not mark the
				// field dirty. Null to non-null, and back, does.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				} /* If Changed */
			} /* set DisplayName */
		} /* DisplayName */

		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }

		/// <summary>
		/// The notes for the schedule.
		/// </summary>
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
					Notes_IsDirty = true;
				} /* If Changed */
			} /* set Notes */
		} /* Notes */

		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }

		/// <summary>
		/// The schedule ID on the hardware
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
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				} /* If Changed */
			} /* set HWId */
		} /* HWId */

		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

		/// <summary>
		/// The date a cycle-based schedule starts.
		/// </summary>
		[DataMember]
		public virtual DateTime CycleStartDate
		{
			get
			{
				return m_CycleStartDate;
			}
			set
			{
				// This compares ticks only. Two dates equal in ticks but different in Kind count
				// as unchanged.
				if (m_CycleStartDate != value)
				{
					m_CycleStartDate = value;
					CycleStartDate_IsDirty = true;
				} /* If Changed */
			} /* set CycleStartDate */
		} /* CycleStartDate */

		[DataMember]
		public virtual bool CycleStartDate_IsDirty { get; private set; }

		/// <summary>
		/// The length of the schedule cycle.
		/// </summary>
		[DataMember]
		public virtual int CycleLength
		{
			get
			{
				return m_CycleLength;
			}
			set
			{
				if (m_CycleLength != value)
				{
					m_CycleLength = value;
					CycleLength_IsDirty = true;
				} /* If Changed */
			} /* set CycleLength */
		} /* CycleLength */

		[DataMember]
		public virtual bool CycleLength_IsDirty { get; private set; }

		/// <summary>
		/// Flags that are not really used, here for mapping to hardware.
		/// </summary>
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
					UnusedEntityFlags_IsDirty = true;
				} /* If Changed */
			} /* set UnusedEntityFlags */
		} /* UnusedEntityFlags */

		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		/// <summary>
		/// Bytes reserved for forward compatibility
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
				// Check for DIRTY
				if ((m_ConfigPadding == null) || (value == null))
				{
					ConfigPadding_IsDirty = true;
				} else
				{
					if (m_ConfigPadding.Length == value.Length)
					{
						// Equal lengths are scanned from the end, and the first differing byte
						// stops the loop. Two empty arrays never mark the field dirty.
						for (int i = (value.Length - 1); i >= 0; --i)
							if (m_ConfigPadding[i] != value[i])
							{
								ConfigPadding_IsDirty = true;
								break;
							} /* If Not Equal */
					} /* If Same Size */
					else
					{
						ConfigPadding_IsDirty = true;
					} /* If Not Same Size */
				} /* If Null */
				// Always set
				m_ConfigPadding = value;
			} /* set ConfigPadding */
		} /* ConfigPadding */

		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

		/// <summary>
		/// Offline sync state.
		/// </summary>
		[DataMember]
		public virtual byte OfflineSyncState
		{
			get
			{
				return m_OfflineSyncState;
			}
			set
			{
				if (m_OfflineSyncState != value)
				{
					m_OfflineSyncState = value;
					OfflineSyncState_IsDirty = true;
				} /* If Changed */
			} /* set OfflineSyncState */
		} /* OfflineSyncState */

		[DataMember]
		public virtual bool OfflineSyncState_IsDirty { get; private set; }
		#endregion
		#region Methods
		/// <summary>
		/// True when any field has changed since the last ResetState. A new field needs its flag
		/// added here, in ResetState, and in its setter.
		/// </summary>
		public override bool HasChanges 
		{
			get 
			{
				return IsValid_IsDirty || 
				 IsReadOnly_IsDirty || 
				 DisplayName_IsDirty || 
				 Notes_IsDirty || 
				 HWId_IsDirty || 
				 CycleStartDate_IsDirty || 
				 CycleLength_IsDirty || 
				 UnusedEntityFlags_IsDirty || 
				ConfigPadding_IsDirty || 
				 OfflineSyncState_IsDirty;
			} /* HasChanges */
		} /* HasChanges */

		/// <summary>
		/// Each default is assigned through its setter, which can set the matching dirty flag.
		/// ResetState must run last so a new schedule reports HasChanges as false. DisplayName,
		/// Notes and ConfigPadding are not assigned and start null.
		/// </summary>
		public BaseSchedule()
		{
			IsValid = IsValidDefaultValue;
			IsReadOnly = IsReadOnlyDefaultValue;
			HWId = HWIdDefaultValue;
			CycleStartDate = CycleStartDateDefaultValue;
			CycleLength = CycleLengthDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			OfflineSyncState = OfflineSyncStateDefaultValue;
			// Clears the dirty flags set by the default assignments above. Moving it earlier would
			// leave a fresh object looking changed.
			ResetState();
		} /* BaseSchedule() */

		/// <summary>
		/// This calls the base first and then clears every flag in this class. Any new tracked
		/// property must be cleared here as well as in HasChanges.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			IsReadOnly_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			CycleStartDate_IsDirty = false;
			CycleLength_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			OfflineSyncState_IsDirty = false;
		} /* ResetState */

		/// <summary>
		/// This must equal ScheduleModuleMapping.HWEntityTypeMappingFor, which also returns 22.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 22;
		} /* GetHWEntityType */
		#endregion
	} /* BaseSchedule */


	[DataContract]
	[KnownType(typeof(Schedule))]
	public class Schedule : BaseSchedule, IHWUniversalEntity, IStandardEntity, ILabeledEntity
	{
	} /* Schedule */



	/// <summary>
	/// This is a change-tracked schedule exception. The date, relative day, yearly flag, start time
	/// and length describe when it applies.
	/// </summary>
	[DataContract]
	public abstract class BaseScheduleException : BaseEntity, IHWUniversalEntity, IStandardEntity, ILabeledEntity
	{
		#region Members
		private bool	m_IsValid;
		private string	m_DisplayName;
		private string	m_Notes;
		private int	m_HWId;
		private DateTime	m_Date;
		private bool	m_UseRelativeDay;
		private byte	m_RelativeDay;
		private bool	m_IsYearly;
		private TimeSpan	m_StartTime;
		private TimeSpan	m_Length;
		private byte	m_UnusedEntityFlags;
		private byte	m_UnusedOptions;
		private byte[]	m_ConfigPadding;
		private byte	m_OfflineSyncState;
		#endregion
		#region DefaultValues
		/// <summary>Default value for IsValid.</summary>
		[DataMember]
		public static bool			IsValidDefaultValue = true;
		/// <summary>Default value for HWId.</summary>
		[DataMember]
		public static int			HWIdDefaultValue = -1;
		/// <summary>Default value for Date.</summary>
		[DataMember]
		public static DateTime			DateDefaultValue = DateTime.UtcNow.Date;
		/// <summary>Default value for UseRelativeDay.</summary>
		[DataMember]
		public static bool			UseRelativeDayDefaultValue = false;
		/// <summary>Default value for RelativeDay.</summary>
		[DataMember]
		public static byte			RelativeDayDefaultValue = 0;
		/// <summary>Default value for IsYearly.</summary>
		[DataMember]
		public static bool			IsYearlyDefaultValue = false;
		/// <summary>Default value for StartTime.</summary>
		[DataMember]
		public static TimeSpan			StartTimeDefaultValue = new TimeSpan(0,0,0);
		/// <summary>Default value for Length.</summary>
		[DataMember]
		public static TimeSpan			LengthDefaultValue = new TimeSpan(24,0,0);
		/// <summary>Default value for UnusedEntityFlags.</summary>
		[DataMember]
		public static byte			UnusedEntityFlagsDefaultValue = 0x00;
		/// <summary>Default value for UnusedOptions.</summary>
		[DataMember]
		public static byte			UnusedOptionsDefaultValue = 0x00;
		/// <summary>Default value for OfflineSyncState.</summary>
		[DataMember]
		public static byte			OfflineSyncStateDefaultValue = 0x00;
		#endregion
		#region Properties
		/// <summary>
		/// Is the entry valid in the hardware.
		/// </summary>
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
					IsValid_IsDirty = true;
				} /* If Changed */
			} /* set IsValid */
		} /* IsValid */

		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

		/// <summary>
		/// The display name of the exception.
		/// </summary>
		[DataMember]
		public virtual string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				} /* If Changed */
			} /* set DisplayName */
		} /* DisplayName */

		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }

		/// <summary>
		/// Notes for this exception.
		/// </summary>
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
					Notes_IsDirty = true;
				} /* If Changed */
			} /* set Notes */
		} /* Notes */

		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }

		/// <summary>
		/// ID of the exception on the hardware.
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
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				} /* If Changed */
			} /* set HWId */
		} /* HWId */

		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

		/// <summary>
		/// The date the exception starts.
		/// </summary>
		[DataMember]
		public virtual DateTime Date
		{
			get
			{
				return m_Date;
			}
			set
			{
				// This compares ticks, so a change of DateTimeKind alone is not tracked.
				if (m_Date != value)
				{
					m_Date = value;
					Date_IsDirty = true;
				} /* If Changed */
			} /* set Date */
		} /* Date */

		[DataMember]
		public virtual bool Date_IsDirty { get; private set; }

		/// <summary>
		/// Use the relative day for the month/year.
		/// </summary>
		[DataMember]
		public virtual bool UseRelativeDay
		{
			get
			{
				return m_UseRelativeDay;
			}
			set
			{
				if (m_UseRelativeDay != value)
				{
					m_UseRelativeDay = value;
					UseRelativeDay_IsDirty = true;
				} /* If Changed */
			} /* set UseRelativeDay */
		} /* UseRelativeDay */

		[DataMember]
		public virtual bool UseRelativeDay_IsDirty { get; private set; }

		/// <summary>
		/// The relative day for the month/year.
		/// </summary>
		[DataMember]
		public virtual byte RelativeDay
		{
			get
			{
				return m_RelativeDay;
			}
			set
			{
				if (m_RelativeDay != value)
				{
					m_RelativeDay = value;
					RelativeDay_IsDirty = true;
				} /* If Changed */
			} /* set RelativeDay */
		} /* RelativeDay */

		[DataMember]
		public virtual bool RelativeDay_IsDirty { get; private set; }

		/// <summary>
		/// Does the exception happen yearly.
		/// </summary>
		[DataMember]
		public virtual bool IsYearly
		{
			get
			{
				return m_IsYearly;
			}
			set
			{
				if (m_IsYearly != value)
				{
					m_IsYearly = value;
					IsYearly_IsDirty = true;
				} /* If Changed */
			} /* set IsYearly */
		} /* IsYearly */

		[DataMember]
		public virtual bool IsYearly_IsDirty { get; private set; }

		/// <summary>
		/// The time the exception starts.
		/// </summary>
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
					StartTime_IsDirty = true;
				} /* If Changed */
			} /* set StartTime */
		} /* StartTime */

		[DataMember]
		public virtual bool StartTime_IsDirty { get; private set; }

		/// <summary>
		/// The length of the exception.
		/// </summary>
		[DataMember]
		public virtual TimeSpan Length
		{
			get
			{
				return m_Length;
			}
			set
			{
				if (m_Length != value)
				{
					m_Length = value;
					Length_IsDirty = true;
				} /* If Changed */
			} /* set Length */
		} /* Length */

		[DataMember]
		public virtual bool Length_IsDirty { get; private set; }

		/// <summary>
		/// UNUSED. Kept for mapping to fields - not intended to be used.
		/// </summary>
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
					UnusedEntityFlags_IsDirty = true;
				} /* If Changed */
			} /* set UnusedEntityFlags */
		} /* UnusedEntityFlags */

		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		/// <summary>
		/// UNUSED. Kept for mapping to fields - not intended to be used.
		/// </summary>
		[DataMember]
		public virtual byte UnusedOptions
		{
			get
			{
				return m_UnusedOptions;
			}
			set
			{
				if (m_UnusedOptions != value)
				{
					m_UnusedOptions = value;
					UnusedOptions_IsDirty = true;
				} /* If Changed */
			} /* set UnusedOptions */
		} /* UnusedOptions */

		[DataMember]
		public virtual bool UnusedOptions_IsDirty { get; private set; }

		/// <summary>
		/// Kept for forward compatibility with hardware - totally unused.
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
				// Check for DIRTY
				if ((m_ConfigPadding == null) || (value == null))
				{
					ConfigPadding_IsDirty = true;
				} else
				{
					if (m_ConfigPadding.Length == value.Length)
					{
						for (int i = (value.Length - 1); i >= 0; --i)
							if (m_ConfigPadding[i] != value[i])
							{
								ConfigPadding_IsDirty = true;
								break;
							} /* If Not Equal */
					} /* If Same Size */
					else
					{
						ConfigPadding_IsDirty = true;
					} /* If Not Same Size */
				} /* If Null */
				// Always set
				m_ConfigPadding = value;
			} /* set ConfigPadding */
		} /* ConfigPadding */

		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

		/// <summary>
		/// Offline sync state.
		/// </summary>
		[DataMember]
		public virtual byte OfflineSyncState
		{
			get
			{
				return m_OfflineSyncState;
			}
			set
			{
				if (m_OfflineSyncState != value)
				{
					m_OfflineSyncState = value;
					OfflineSyncState_IsDirty = true;
				} /* If Changed */
			} /* set OfflineSyncState */
		} /* OfflineSyncState */

		[DataMember]
		public virtual bool OfflineSyncState_IsDirty { get; private set; }
		#endregion
		#region Methods
		/// <summary>
		/// Every _IsDirty flag of this class must appear here. A flag left out would let that
		/// change go unreported.
		/// </summary>
		public override bool HasChanges 
		{
			get 
			{
				return IsValid_IsDirty || 
				 DisplayName_IsDirty || 
				 Notes_IsDirty || 
				 HWId_IsDirty || 
				 Date_IsDirty || 
				 UseRelativeDay_IsDirty || 
				 RelativeDay_IsDirty || 
				 IsYearly_IsDirty || 
				 StartTime_IsDirty || 
				 Length_IsDirty || 
				 UnusedEntityFlags_IsDirty || 
				 UnusedOptions_IsDirty || 
				ConfigPadding_IsDirty || 
				 OfflineSyncState_IsDirty;
			} /* HasChanges */
		} /* HasChanges */

		/// <summary>
		/// The defaults go through the setters and are then cleared by ResetState. A new exception
		/// starts at midnight, lasts 24 hours, is not yearly, has HWId -1 and reports no changes.
		/// </summary>
		public BaseScheduleException()
		{
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			Date = DateDefaultValue;
			UseRelativeDay = UseRelativeDayDefaultValue;
			RelativeDay = RelativeDayDefaultValue;
			IsYearly = IsYearlyDefaultValue;
			StartTime = StartTimeDefaultValue;
			Length = LengthDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			OfflineSyncState = OfflineSyncStateDefaultValue;
			// This must follow every default assignment, or those assignments remain marked dirty.
			ResetState();
		} /* BaseScheduleException() */

		/// <summary>
		/// It clears the base state and then all fourteen dirty flags. It is called at the end of
		/// the constructor and after a sync.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			Date_IsDirty = false;
			UseRelativeDay_IsDirty = false;
			RelativeDay_IsDirty = false;
			IsYearly_IsDirty = false;
			StartTime_IsDirty = false;
			Length_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			UnusedOptions_IsDirty = false;
			ConfigPadding_IsDirty = false;
			OfflineSyncState_IsDirty = false;
		} /* ResetState */

		/// <summary>
		/// This must match ScheduleExceptionModuleMapping.HWEntityTypeMappingFor, which returns 23.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 23;
		} /* GetHWEntityType */
		#endregion
	} /* BaseScheduleException */


	[DataContract]
	[KnownType(typeof(ScheduleException))]
	public class ScheduleException : BaseScheduleException, IHWUniversalEntity, IStandardEntity, ILabeledEntity
	{
	} /* ScheduleException */



	/// <summary>
	/// This links a schedule exception to one hardware module. It keeps a last synced version and a
	/// current version to compare.
	/// </summary>
	[DataContract]
	public abstract class BaseScheduleExceptionModuleMapping : BaseEntity, IHWBoundEntity,IModuleId, IEntityModuleMapping
	{
		#region Members
		private Guid	m_ModuleId;
		private Guid?	m_EntityId;
		private int	m_HWId;
		private byte	m_HWState;
		private int	m_LastSyncVersion;
		private int	m_CurrentVersion;
		private byte	m_SyncState;
		#endregion
		#region DefaultValues
		/// <summary>Default value for HWState.</summary>
		[DataMember]
		public static byte			HWStateDefaultValue = 1;
		/// <summary>Default value for LastSyncVersion.</summary>
		[DataMember]
		public static uint			LastSyncVersionDefaultValue = 0;
		/// <summary>Default value for CurrentVersion.</summary>
		[DataMember]
		public static uint			CurrentVersionDefaultValue = 0;
		/// <summary>Default value for SyncState.</summary>
		[DataMember]
		public static byte			SyncStateDefaultValue = 0x00;
		#endregion
		#region Properties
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
					ModuleId_IsDirty = true;
				} /* If Changed */
			} /* set ModuleId */
		} /* ModuleId */

		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }

		[DataMember]
		public virtual Guid? EntityId
		{
			get
			{
				return m_EntityId;
			}
			set
			{
				// Nullable comparison treats null and a value as different, so setting or clearing
				// the id marks it dirty. null to null does not.
				if (m_EntityId != value)
				{
					m_EntityId = value;
					EntityId_IsDirty = true;
				} /* If Changed */
			} /* set EntityId */
		} /* EntityId */

		[DataMember]
		public virtual bool EntityId_IsDirty { get; private set; }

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
					HWId_IsDirty = true;
				} /* If Changed */
			} /* set HWId */
		} /* HWId */

		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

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
					HWState_IsDirty = true;
				} /* If Changed */
			} /* set HWState */
		} /* HWState */

		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }

		/// <summary>
		/// The value is held as a signed int and exposed unsigned by a bit-for-bit cast, so no
		/// value is lost either way. For example, 4294967295 is stored as -1 and read back as
		/// 4294967295, and 2147483648 is stored as -2147483648.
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
					LastSyncVersion_IsDirty = true;
				} /* If Changed */
			} /* set LastSyncVersion */
		} /* LastSyncVersion */

		/// <summary>
		/// This is the same field as LastSyncVersion, seen signed for callers that need an int. A
		/// change through either property sets the one LastSyncVersion_IsDirty flag.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				return m_LastSyncVersion;
			}
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				} /* If Changed */
			} /* set LastSyncVersionAsSigned */
		} /* LastSyncVersionAsSigned */

		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }

		/// <summary>
		/// This is the unsigned view of m_CurrentVersion. The cast wraps values above int.MaxValue
		/// into negative ints, so 3000000000 is stored as -1294967296 and read back as 3000000000.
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
					CurrentVersion_IsDirty = true;
				} /* If Changed */
			} /* set CurrentVersion */
		} /* CurrentVersion */

		/// <summary>
		/// This shares m_CurrentVersion and CurrentVersion_IsDirty with CurrentVersion. The
		/// comparison is on the signed value, so writing the same bits through either view does not
		/// mark the field dirty.
		/// </summary>
		public virtual int CurrentVersionAsSigned
		{
			get
			{
				return m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				} /* If Changed */
			} /* set CurrentVersionAsSigned */
		} /* CurrentVersionAsSigned */

		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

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
					SyncState_IsDirty = true;
				} /* If Changed */
			} /* set SyncState */
		} /* SyncState */

		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		#endregion
		#region Methods
		/// <summary>
		/// This covers all seven mapping fields. The signed and unsigned version views feed the
		/// same two flags.
		/// </summary>
		public override bool HasChanges 
		{
			get 
			{
				return ModuleId_IsDirty || 
				 EntityId_IsDirty || 
				 HWId_IsDirty || 
				 HWState_IsDirty || 
				 LastSyncVersion_IsDirty || 
				 CurrentVersion_IsDirty || 
				 SyncState_IsDirty;
			} /* HasChanges */
		} /* HasChanges */

		/// <summary>
		/// ModuleId stays Guid.Empty, EntityId stays null and HWId stays 0 here, unlike schedules
		/// whose HWId defaults to -1. Only HWState starts non-zero, at 1.
		/// </summary>
		public BaseScheduleExceptionModuleMapping()
		{
			HWState = HWStateDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			SyncState = SyncStateDefaultValue;
			// This clears the flags raised by the default assignments above it.
			ResetState();
		} /* BaseScheduleExceptionModuleMapping() */

		/// <summary>
		/// It resets the base first, then the seven mapping flags.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			ModuleId_IsDirty = false;
			EntityId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
		} /* ResetState */
		#endregion
	} /* BaseScheduleExceptionModuleMapping */


	[DataContract]
	[KnownType(typeof(ScheduleExceptionModuleMapping))]
	public class ScheduleExceptionModuleMapping : BaseScheduleExceptionModuleMapping, IHWBoundEntity,IModuleId, IEntityModuleMapping, IEntityModuleMappingFor
	{
		/// <summary>
		/// This is the same type number returned by BaseScheduleException.GetHWEntityType, which
		/// ties this mapping to exceptions.
		/// </summary>
		public virtual ushort HWEntityTypeMappingFor {
			get {
				 return 23; 
			} /* HWEntityTypeMappingFor */
		} /* HWEntityTypeMappingFor */
	} /* ScheduleExceptionModuleMapping */



	/// <summary>
	/// This links a schedule to one hardware module, with the same version and state fields as the
	/// exception mapping.
	/// </summary>
	[DataContract]
	public abstract class BaseScheduleModuleMapping : BaseEntity, IHWBoundEntity,IModuleId, IEntityModuleMapping
	{
		#region Members
		private Guid	m_ModuleId;
		private Guid?	m_EntityId;
		private int	m_HWId;
		private byte	m_HWState;
		private int	m_LastSyncVersion;
		private int	m_CurrentVersion;
		private byte	m_SyncState;
		#endregion
		#region DefaultValues
		/// <summary>Default value for HWState.</summary>
		[DataMember]
		public static byte			HWStateDefaultValue = 1;
		/// <summary>Default value for LastSyncVersion.</summary>
		[DataMember]
		public static uint			LastSyncVersionDefaultValue = 0;
		/// <summary>Default value for CurrentVersion.</summary>
		[DataMember]
		public static uint			CurrentVersionDefaultValue = 0;
		/// <summary>Default value for SyncState.</summary>
		[DataMember]
		public static byte			SyncStateDefaultValue = 0x00;
		#endregion
		#region Properties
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
					ModuleId_IsDirty = true;
				} /* If Changed */
			} /* set ModuleId */
		} /* ModuleId */

		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }

		[DataMember]
		public virtual Guid? EntityId
		{
			get
			{
				return m_EntityId;
			}
			set
			{
				// A null-to-value change, or the reverse, counts as a change. Equal Guids do not.
				if (m_EntityId != value)
				{
					m_EntityId = value;
					EntityId_IsDirty = true;
				} /* If Changed */
			} /* set EntityId */
		} /* EntityId */

		[DataMember]
		public virtual bool EntityId_IsDirty { get; private set; }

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
					HWId_IsDirty = true;
				} /* If Changed */
			} /* set HWId */
		} /* HWId */

		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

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
					HWState_IsDirty = true;
				} /* If Changed */
			} /* set HWState */
		} /* HWState */

		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }

		/// <summary>
		/// This is the same unsigned-over-signed storage as in the exception mapping. 4294967295
		/// round-trips through -1.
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
					LastSyncVersion_IsDirty = true;
				} /* If Changed */
			} /* set LastSyncVersion */
		} /* LastSyncVersion */

		/// <summary>
		/// This is a signed view of the LastSyncVersion field. It shares that property's dirty
		/// flag.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				return m_LastSyncVersion;
			}
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				} /* If Changed */
			} /* set LastSyncVersionAsSigned */
		} /* LastSyncVersionAsSigned */

		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }

		/// <summary>
		/// This is the unsigned view of m_CurrentVersion, kept by a bit-for-bit cast.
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
					CurrentVersion_IsDirty = true;
				} /* If Changed */
			} /* set CurrentVersion */
		} /* CurrentVersion */

		/// <summary>
		/// This is a signed view of CurrentVersion. It shares its field and dirty flag.
		/// </summary>
		public virtual int CurrentVersionAsSigned
		{
			get
			{
				return m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				} /* If Changed */
			} /* set CurrentVersionAsSigned */
		} /* CurrentVersionAsSigned */

		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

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
					SyncState_IsDirty = true;
				} /* If Changed */
			} /* set SyncState */
		} /* SyncState */

		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		#endregion
		#region Methods
		/// <summary>
		/// This lists the same seven flags as the exception mapping.
		/// </summary>
		public override bool HasChanges 
		{
			get 
			{
				return ModuleId_IsDirty || 
				 EntityId_IsDirty || 
				 HWId_IsDirty || 
				 HWState_IsDirty || 
				 LastSyncVersion_IsDirty || 
				 CurrentVersion_IsDirty || 
				 SyncState_IsDirty;
			} /* HasChanges */
		} /* HasChanges */

		/// <summary>
		/// The fields not assigned here keep their type defaults: Guid.Empty, null and 0.
		/// ResetState then clears the dirty flags raised by the four assignments.
		/// </summary>
		public BaseScheduleModuleMapping()
		{
			HWState = HWStateDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			SyncState = SyncStateDefaultValue;
			ResetState();
		} /* BaseScheduleModuleMapping() */

		/// <summary>
		/// It resets the base, then the seven mapping flags.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			ModuleId_IsDirty = false;
			EntityId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
		} /* ResetState */
		#endregion
	} /* BaseScheduleModuleMapping */


	[DataContract]
	[KnownType(typeof(ScheduleModuleMapping))]
	public class ScheduleModuleMapping : BaseScheduleModuleMapping, IHWBoundEntity,IModuleId, IEntityModuleMapping, IEntityModuleMappingFor
	{
		/// <summary>
		/// This is the same number as BaseSchedule.GetHWEntityType, which ties this mapping to
		/// schedules.
		/// </summary>
		public virtual ushort HWEntityTypeMappingFor {
			get {
				 return 22; 
			} /* HWEntityTypeMappingFor */
		} /* HWEntityTypeMappingFor */
	} /* ScheduleModuleMapping */



	/// <summary>
	/// This is a change-tracked link between a schedule and an exception. IsIncluded says whether
	/// the exception applies to that schedule.
	/// </summary>
	[DataContract]
	public abstract class BaseScheduleScheduleExceptionMapping : BaseEntity
	{
		#region Members
		private Guid	m_ScheduleId;
		private Guid	m_ScheduleExceptionId;
		private bool	m_IsIncluded;
		#endregion
		#region Properties
		[DataMember]
		public virtual Guid ScheduleId
		{
			get
			{
				return m_ScheduleId;
			}
			set
			{
				if (m_ScheduleId != value)
				{
					m_ScheduleId = value;
					ScheduleId_IsDirty = true;
				} /* If Changed */
			} /* set ScheduleId */
		} /* ScheduleId */

		[DataMember]
		public virtual bool ScheduleId_IsDirty { get; private set; }

		[DataMember]
		public virtual Guid ScheduleExceptionId
		{
			get
			{
				return m_ScheduleExceptionId;
			}
			set
			{
				if (m_ScheduleExceptionId != value)
				{
					m_ScheduleExceptionId = value;
					ScheduleExceptionId_IsDirty = true;
				} /* If Changed */
			} /* set ScheduleExceptionId */
		} /* ScheduleExceptionId */

		[DataMember]
		public virtual bool ScheduleExceptionId_IsDirty { get; private set; }

		[DataMember]
		public virtual bool IsIncluded
		{
			get
			{
				return m_IsIncluded;
			}
			set
			{
				if (m_IsIncluded != value)
				{
					m_IsIncluded = value;
					IsIncluded_IsDirty = true;
				} /* If Changed */
			} /* set IsIncluded */
		} /* IsIncluded */

		[DataMember]
		public virtual bool IsIncluded_IsDirty { get; private set; }
		#endregion
		#region Methods
		/// <summary>
		/// True if either id or IsIncluded changed since the last reset.
		/// </summary>
		public override bool HasChanges 
		{
			get 
			{
				return ScheduleId_IsDirty || 
				 ScheduleExceptionId_IsDirty || 
				 IsIncluded_IsDirty;
			} /* HasChanges */
		} /* HasChanges */

		/// <summary>
		/// No defaults are assigned, so both ids start as Guid.Empty and IsIncluded starts false.
		/// ResetState still runs so the base state is reset too.
		/// </summary>
		public BaseScheduleScheduleExceptionMapping()
		{
			ResetState();
		} /* BaseScheduleScheduleExceptionMapping() */

		/// <summary>
		/// It resets the base, then the three link flags.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			ScheduleId_IsDirty = false;
			ScheduleExceptionId_IsDirty = false;
			IsIncluded_IsDirty = false;
		} /* ResetState */
		#endregion
	} /* BaseScheduleScheduleExceptionMapping */


	[DataContract]
	[KnownType(typeof(ScheduleScheduleExceptionMapping))]
	public class ScheduleScheduleExceptionMapping : BaseScheduleScheduleExceptionMapping
	{
	} /* ScheduleScheduleExceptionMapping */

} /* Dralelin.Core */
