/*
 * Holds one partition's settings as a data-contract entity in which every setting records whether
 * it has changed. Each setting pairs a private field with a virtual property whose setter stores
 * the value and raises that setting's _IsDirty flag only when the new value differs from the
 * stored one. HasChanges ORs those flags. The constructor pushes the static defaults through the
 * setters and then calls ResetState to clear the flags, so a new object starts with no changes.
 * Several numbers are kept in signed fields but exposed twice, as an AsSigned view and an unsigned
 * serialized property that share one field and one flag.
 */
using System;
using System.Runtime.Serialization;
namespace Dralelin.Core
{
	/// <summary>
	/// Abstract, so only subclasses are ever created; each of them reports the type code from
	/// GetHWEntityType at the end unless it overrides it again. Only members marked DataMember
	/// belong to the data contract, which is why each AsSigned view below stays out of it and only
	/// its unsigned twin is carried.
	/// </summary>
	[DataContract]
	public abstract class BasePartition : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
		/// <summary>
		/// The static DefaultValue fields are public, writable and shared by every partition.
		/// Changing one alters what the constructor assigns to each partition built afterwards, but
		/// not to objects that already exist. Settings with no such field, such as DisplayName or
		/// Notes, start at their type's default.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;
		/// <summary>
		/// Backing fields in this class are written only by their own property setters, which keeps
		/// each field and its dirty flag in step; the constructor also goes through the setters
		/// rather than writing fields directly.
		/// </summary>
		private bool m_IsValid;
		[DataMember]
		public virtual bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				// Comparing before writing means that assigning the value already held leaves the
				// flag untouched, so re-applying an unchanged value is not counted as a change.
				// The flag is never cleared here: changing a value and then changing it back still
				// leaves it set until ResetState runs.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// The setter is private, so outside code can read the flag but only this class's setters
		/// and ResetState change it. It carries DataMember, so the flag's state is part of the
		/// serialized object along with the value it guards.
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }
		private string m_DisplayName;
		[DataMember]
		public virtual string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				// String != compares contents rather than references, so assigning an equal string
				// built elsewhere does not mark the name dirty. Going from null to any string, or
				// from a string back to null, does.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }
		private string m_Notes;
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
				}
			}
		}
		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }
		/// <summary>
		/// This default differs from int's zero, so a partition whose HWId is never assigned still
		/// starts at -1, with its flag cleared by the constructor's ResetState call.
		/// </summary>
		[DataMember]
		public static int HWIdDefaultValue = -1;
		private int m_HWId;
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
				}
			}
		}
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }
		[DataMember]
		public static byte HWStateDefaultValue = 1;
		private byte m_HWState;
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
				}
			}
		}
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }
		private Guid m_ModuleId;
		[DataMember]
		public virtual Guid ModuleId
		{
			get
			{
				return m_ModuleId;
			}
			set
			{
				// ModuleId gets no default in the constructor, so it starts at the Guid type's
				// default with its flag clear; the first assignment of a different Guid sets the
				// flag.
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }
		[DataMember]
		public static bool MustArmOnDualCardReadDefaultValue = true;
		private bool m_MustArmOnDualCardRead;
		[DataMember]
		public virtual bool MustArmOnDualCardRead
		{
			get
			{
				return m_MustArmOnDualCardRead;
			}
			set
			{
				if (m_MustArmOnDualCardRead != value)
				{
					m_MustArmOnDualCardRead = value;
					MustArmOnDualCardRead_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool MustArmOnDualCardRead_IsDirty { get; private set; }
		[DataMember]
		public static bool MustDisarmOnAccessGrantedDefaultValue = true;
		private bool m_MustDisarmOnAccessGranted;
		[DataMember]
		public virtual bool MustDisarmOnAccessGranted
		{
			get
			{
				return m_MustDisarmOnAccessGranted;
			}
			set
			{
				if (m_MustDisarmOnAccessGranted != value)
				{
					m_MustDisarmOnAccessGranted = value;
					MustDisarmOnAccessGranted_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool MustDisarmOnAccessGranted_IsDirty { get; private set; }
		[DataMember]
		public static bool MustRestartOnExitDelayDefaultValue = true;
		private bool m_MustRestartOnExitDelay;
		[DataMember]
		public virtual bool MustRestartOnExitDelay
		{
			get
			{
				return m_MustRestartOnExitDelay;
			}
			set
			{
				if (m_MustRestartOnExitDelay != value)
				{
					m_MustRestartOnExitDelay = value;
					MustRestartOnExitDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool MustRestartOnExitDelay_IsDirty { get; private set; }
		/// <summary>
		/// The default is declared as ushort to match the serialized ShortEntryDelay property that
		/// the constructor assigns it to; the value itself ends up in a signed short field.
		/// </summary>
		[DataMember]
		public static ushort ShortEntryDelayDefaultValue = 15;
		private short m_ShortEntryDelay;
		/// <summary>
		/// Signed view over the same field and dirty flag as ShortEntryDelay. It has no DataMember,
		/// so it is not part of the data contract, and writing either view marks the one shared
		/// flag.
		/// </summary>
		public virtual short ShortEntryDelayAsSigned
		{
			get
			{
				return m_ShortEntryDelay;
			}
			set
			{
				if (m_ShortEntryDelay != value)
				{
					m_ShortEntryDelay = value;
					ShortEntryDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort ShortEntryDelay
		{
			// Reinterprets the stored bits as unsigned: a field holding -25536 reads back as
			// 40000, because the cast adds 65536 to any negative value, while 0 to 32767 read back
			// unchanged.
			get
			{
				return (ushort)m_ShortEntryDelay;
			}
			// The incoming ushort is narrowed to short before both the comparison and the store.
			// With the default unchecked conversion, 40000 becomes -25536 and the getter turns it
			// back into 40000, so every ushort round-trips exactly, and an equal value still skips
			// the flag because both sides are compared in signed form.
			set
			{
				// Cast instead of ==
				if (m_ShortEntryDelay != (short)value)
				{
					// Cast instead of assign
					m_ShortEntryDelay = (short)value;
					ShortEntryDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ShortEntryDelay_IsDirty { get; private set; }
		/// <summary>
		/// LongEntryDelay and ExitDelay follow the ShortEntryDelay layout exactly. Their defaults
		/// of 30 and 45 go in through the unsigned setters and are stored unchanged, since both fit
		/// in a short.
		/// </summary>
		[DataMember]
		public static ushort LongEntryDelayDefaultValue = 30;
		private short m_LongEntryDelay;
		public virtual short LongEntryDelayAsSigned
		{
			get
			{
				return m_LongEntryDelay;
			}
			set
			{
				if (m_LongEntryDelay != value)
				{
					m_LongEntryDelay = value;
					LongEntryDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort LongEntryDelay
		{
			get
			{
				return (ushort)m_LongEntryDelay;
			}
			set
			{
				// Cast instead of ==
				if (m_LongEntryDelay != (short)value)
				{
					// Cast instead of assign
					m_LongEntryDelay = (short)value;
					LongEntryDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LongEntryDelay_IsDirty { get; private set; }
		[DataMember]
		public static ushort ExitDelayDefaultValue = 45;
		private short m_ExitDelay;
		public virtual short ExitDelayAsSigned
		{
			get
			{
				return m_ExitDelay;
			}
			set
			{
				if (m_ExitDelay != value)
				{
					m_ExitDelay = value;
					ExitDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort ExitDelay
		{
			get
			{
				return (ushort)m_ExitDelay;
			}
			set
			{
				// Cast instead of ==
				if (m_ExitDelay != (short)value)
				{
					// Cast instead of assign
					m_ExitDelay = (short)value;
					ExitDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ExitDelay_IsDirty { get; private set; }
		/// <summary>
		/// Although AutoArmDelay is nullable, the constructor assigns it this value, so a new
		/// partition starts at 60 rather than null; null appears only if it is assigned later
		/// through either view.
		/// </summary>
		[DataMember]
		public static ushort AutoArmDelayDefaultValue = 60;
		private short? m_AutoArmDelay;
		public virtual short? AutoArmDelayAsSigned
		{
			get
			{
				return m_AutoArmDelay;
			}
			set
			{
				// Lifted != treats null as a value of its own: null against 60 differs and sets
				// the flag, while null against null does not.
				if (m_AutoArmDelay != value)
				{
					m_AutoArmDelay = value;
					AutoArmDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort? AutoArmDelay
		{
			get
			{
				// Null is returned as null; otherwise the short is reinterpreted as ushort, so a
				// stored -1 reads as 65535. GetValueOrDefault is reached only when a value exists,
				// so it never supplies a fallback here.
				if (!m_AutoArmDelay.HasValue)
				{
					return null;
				}
				return (ushort)(m_AutoArmDelay.GetValueOrDefault());
			}
			// The lifted cast maps null to null and each ushort to the short with the same bits,
			// so the comparison runs on signed values on both sides, exactly as in the AsSigned
			// setter.
			set
			{
				// Cast instead of ==
				if (m_AutoArmDelay != (short?)value)
				{
					// Cast instead of assign
					m_AutoArmDelay = (short?)value;
					AutoArmDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AutoArmDelay_IsDirty { get; private set; }
		/// <summary>
		/// AlarmTransmissionDelay and ConfirmationDelay repeat the nullable signed-field layout of
		/// AutoArmDelay, starting at 20 and 45 respectively through the constructor.
		/// </summary>
		[DataMember]
		public static ushort AlarmTransmissionDelayDefaultValue = 20;
		private short? m_AlarmTransmissionDelay;
		public virtual short? AlarmTransmissionDelayAsSigned
		{
			get
			{
				return m_AlarmTransmissionDelay;
			}
			set
			{
				if (m_AlarmTransmissionDelay != value)
				{
					m_AlarmTransmissionDelay = value;
					AlarmTransmissionDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort? AlarmTransmissionDelay
		{
			get
			{
				if (!m_AlarmTransmissionDelay.HasValue)
				{
					return null;
				}
				return (ushort)(m_AlarmTransmissionDelay.GetValueOrDefault());
			}
			set
			{
				// Cast instead of ==
				if (m_AlarmTransmissionDelay != (short?)value)
				{
					// Cast instead of assign
					m_AlarmTransmissionDelay = (short?)value;
					AlarmTransmissionDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmTransmissionDelay_IsDirty { get; private set; }
		[DataMember]
		public static ushort ConfirmationDelayDefaultValue = 45;
		private short? m_ConfirmationDelay;
		public virtual short? ConfirmationDelayAsSigned
		{
			get
			{
				return m_ConfirmationDelay;
			}
			set
			{
				if (m_ConfirmationDelay != value)
				{
					m_ConfirmationDelay = value;
					ConfirmationDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort? ConfirmationDelay
		{
			get
			{
				if (!m_ConfirmationDelay.HasValue)
				{
					return null;
				}
				return (ushort)(m_ConfirmationDelay.GetValueOrDefault());
			}
			set
			{
				// Cast instead of ==
				if (m_ConfirmationDelay != (short?)value)
				{
					// Cast instead of assign
					m_ConfirmationDelay = (short?)value;
					ConfirmationDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ConfirmationDelay_IsDirty { get; private set; }
		/// <summary>
		/// Byte-sized settings need no signed twin: the field and the serialized property have the
		/// same type, so the value is stored exactly as given.
		/// </summary>
		[DataMember]
		public static byte ZoneCrossingDelayDefaultValue = 30;
		private byte? m_ZoneCrossingDelay;
		[DataMember]
		public virtual byte? ZoneCrossingDelay
		{
			get
			{
				return m_ZoneCrossingDelay;
			}
			set
			{
				if (m_ZoneCrossingDelay != value)
				{
					m_ZoneCrossingDelay = value;
					ZoneCrossingDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ZoneCrossingDelay_IsDirty { get; private set; }
		[DataMember]
		public static byte AlarmsBeforeShutdownDefaultValue = 1;
		private byte? m_AlarmsBeforeShutdown;
		[DataMember]
		public virtual byte? AlarmsBeforeShutdown
		{
			get
			{
				return m_AlarmsBeforeShutdown;
			}
			set
			{
				if (m_AlarmsBeforeShutdown != value)
				{
					m_AlarmsBeforeShutdown = value;
					AlarmsBeforeShutdown_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmsBeforeShutdown_IsDirty { get; private set; }
		/// <summary>
		/// Schedule references are nullable Guids with no default field and no constructor
		/// assignment, so each starts null with its flag clear.
		/// </summary>
		private Guid? m_AutoArmScheduleId;
		[DataMember]
		public virtual Guid? AutoArmScheduleId
		{
			get
			{
				return m_AutoArmScheduleId;
			}
			set
			{
				if (m_AutoArmScheduleId != value)
				{
					m_AutoArmScheduleId = value;
					AutoArmScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AutoArmScheduleId_IsDirty { get; private set; }
		/// <summary>
		/// The two schedule-use switches have no default field, so each starts false; the
		/// constructor never touches them.
		/// </summary>
		private bool m_UseAutoArmScheduleForArm;
		[DataMember]
		public virtual bool UseAutoArmScheduleForArm
		{
			get
			{
				return m_UseAutoArmScheduleForArm;
			}
			set
			{
				if (m_UseAutoArmScheduleForArm != value)
				{
					m_UseAutoArmScheduleForArm = value;
					UseAutoArmScheduleForArm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UseAutoArmScheduleForArm_IsDirty { get; private set; }
		private bool m_UseAutoArmScheduleForDisarm;
		[DataMember]
		public virtual bool UseAutoArmScheduleForDisarm
		{
			get
			{
				return m_UseAutoArmScheduleForDisarm;
			}
			set
			{
				if (m_UseAutoArmScheduleForDisarm != value)
				{
					m_UseAutoArmScheduleForDisarm = value;
					UseAutoArmScheduleForDisarm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UseAutoArmScheduleForDisarm_IsDirty { get; private set; }
		/// <summary>
		/// Default of 5 goes in through the nullable setter, so a new partition starts with a value
		/// rather than null, as do the lockout duration and recent-closing delay below.
		/// </summary>
		[DataMember]
		public static byte WrongCodeCountBeforePartitionLockoutDefaultValue = 5;
		private byte? m_WrongCodeCountBeforePartitionLockout;
		[DataMember]
		public virtual byte? WrongCodeCountBeforePartitionLockout
		{
			get
			{
				return m_WrongCodeCountBeforePartitionLockout;
			}
			set
			{
				if (m_WrongCodeCountBeforePartitionLockout != value)
				{
					m_WrongCodeCountBeforePartitionLockout = value;
					WrongCodeCountBeforePartitionLockout_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool WrongCodeCountBeforePartitionLockout_IsDirty { get; private set; }
		[DataMember]
		public static byte PartitionLockoutDurationDefaultValue = 10;
		private byte? m_PartitionLockoutDuration;
		[DataMember]
		public virtual byte? PartitionLockoutDuration
		{
			get
			{
				return m_PartitionLockoutDuration;
			}
			set
			{
				if (m_PartitionLockoutDuration != value)
				{
					m_PartitionLockoutDuration = value;
					PartitionLockoutDuration_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PartitionLockoutDuration_IsDirty { get; private set; }
		[DataMember]
		public static byte RecentClosingDelayDefaultValue = 10;
		private byte? m_RecentClosingDelay;
		[DataMember]
		public virtual byte? RecentClosingDelay
		{
			get
			{
				return m_RecentClosingDelay;
			}
			set
			{
				if (m_RecentClosingDelay != value)
				{
					m_RecentClosingDelay = value;
					RecentClosingDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool RecentClosingDelay_IsDirty { get; private set; }
		/// <summary>
		/// Unlike the delays above, PoliceCodeTimer has no DefaultValue field, so it starts null
		/// and stays null until something is assigned through either view.
		/// </summary>
		private short? m_PoliceCodeTimer;
		public virtual short? PoliceCodeTimerAsSigned
		{
			get
			{
				return m_PoliceCodeTimer;
			}
			set
			{
				if (m_PoliceCodeTimer != value)
				{
					m_PoliceCodeTimer = value;
					PoliceCodeTimer_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort? PoliceCodeTimer
		{
			get
			{
				if (!m_PoliceCodeTimer.HasValue)
				{
					return null;
				}
				return (ushort)(m_PoliceCodeTimer.GetValueOrDefault());
			}
			set
			{
				// Cast instead of ==
				if (m_PoliceCodeTimer != (short?)value)
				{
					// Cast instead of assign
					m_PoliceCodeTimer = (short?)value;
					PoliceCodeTimer_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PoliceCodeTimer_IsDirty { get; private set; }
		/// <summary>
		/// No default field here either, so ClosingDelinquency starts null.
		/// </summary>
		private byte? m_ClosingDelinquency;
		[DataMember]
		public virtual byte? ClosingDelinquency
		{
			get
			{
				return m_ClosingDelinquency;
			}
			set
			{
				if (m_ClosingDelinquency != value)
				{
					m_ClosingDelinquency = value;
					ClosingDelinquency_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ClosingDelinquency_IsDirty { get; private set; }
		[DataMember]
		public static byte AutoArmPosponeDelayDefaultValue = 30;
		private byte? m_AutoArmPosponeDelay;
		[DataMember]
		public virtual byte? AutoArmPosponeDelay
		{
			get
			{
				return m_AutoArmPosponeDelay;
			}
			set
			{
				if (m_AutoArmPosponeDelay != value)
				{
					m_AutoArmPosponeDelay = value;
					AutoArmPosponeDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AutoArmPosponeDelay_IsDirty { get; private set; }
		/// <summary>
		/// Non-nullable byte with a default of 2; without the constructor's assignment the field
		/// would start at 0, so the assignment changes it and the following ResetState clears the
		/// flag it raised.
		/// </summary>
		[DataMember]
		public static byte AutoArmScheduleArmModeDefaultValue = 2;
		private byte m_AutoArmScheduleArmMode;
		[DataMember]
		public virtual byte AutoArmScheduleArmMode
		{
			get
			{
				return m_AutoArmScheduleArmMode;
			}
			set
			{
				if (m_AutoArmScheduleArmMode != value)
				{
					m_AutoArmScheduleArmMode = value;
					AutoArmScheduleArmMode_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AutoArmScheduleArmMode_IsDirty { get; private set; }
		private Guid? m_NoMovementScheduleId;
		[DataMember]
		public virtual Guid? NoMovementScheduleId
		{
			get
			{
				return m_NoMovementScheduleId;
			}
			set
			{
				if (m_NoMovementScheduleId != value)
				{
					m_NoMovementScheduleId = value;
					NoMovementScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool NoMovementScheduleId_IsDirty { get; private set; }
		/// <summary>
		/// None of the Panic or AllowShortcuts switches has a default field or a constructor
		/// assignment, so each starts false and is dirty only after being set to true.
		/// </summary>
		private bool m_PanicPoliceEnabled;
		[DataMember]
		public virtual bool PanicPoliceEnabled
		{
			get
			{
				return m_PanicPoliceEnabled;
			}
			set
			{
				if (m_PanicPoliceEnabled != value)
				{
					m_PanicPoliceEnabled = value;
					PanicPoliceEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicPoliceEnabled_IsDirty { get; private set; }
		private bool m_PanicPoliceAudible;
		[DataMember]
		public virtual bool PanicPoliceAudible
		{
			get
			{
				return m_PanicPoliceAudible;
			}
			set
			{
				if (m_PanicPoliceAudible != value)
				{
					m_PanicPoliceAudible = value;
					PanicPoliceAudible_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicPoliceAudible_IsDirty { get; private set; }
		private bool m_PanicPoliceSteady;
		[DataMember]
		public virtual bool PanicPoliceSteady
		{
			get
			{
				return m_PanicPoliceSteady;
			}
			set
			{
				if (m_PanicPoliceSteady != value)
				{
					m_PanicPoliceSteady = value;
					PanicPoliceSteady_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicPoliceSteady_IsDirty { get; private set; }
		private bool m_PanicEmergencyEnabled;
		[DataMember]
		public virtual bool PanicEmergencyEnabled
		{
			get
			{
				return m_PanicEmergencyEnabled;
			}
			set
			{
				if (m_PanicEmergencyEnabled != value)
				{
					m_PanicEmergencyEnabled = value;
					PanicEmergencyEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicEmergencyEnabled_IsDirty { get; private set; }
		private bool m_PanicEmergencyAudible;
		[DataMember]
		public virtual bool PanicEmergencyAudible
		{
			get
			{
				return m_PanicEmergencyAudible;
			}
			set
			{
				if (m_PanicEmergencyAudible != value)
				{
					m_PanicEmergencyAudible = value;
					PanicEmergencyAudible_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicEmergencyAudible_IsDirty { get; private set; }
		private bool m_PanicEmergencySteady;
		[DataMember]
		public virtual bool PanicEmergencySteady
		{
			get
			{
				return m_PanicEmergencySteady;
			}
			set
			{
				if (m_PanicEmergencySteady != value)
				{
					m_PanicEmergencySteady = value;
					PanicEmergencySteady_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicEmergencySteady_IsDirty { get; private set; }
		private bool m_PanicFireEnabled;
		[DataMember]
		public virtual bool PanicFireEnabled
		{
			get
			{
				return m_PanicFireEnabled;
			}
			set
			{
				if (m_PanicFireEnabled != value)
				{
					m_PanicFireEnabled = value;
					PanicFireEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicFireEnabled_IsDirty { get; private set; }
		private bool m_PanicFireAudible;
		[DataMember]
		public virtual bool PanicFireAudible
		{
			get
			{
				return m_PanicFireAudible;
			}
			set
			{
				if (m_PanicFireAudible != value)
				{
					m_PanicFireAudible = value;
					PanicFireAudible_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicFireAudible_IsDirty { get; private set; }
		private bool m_PanicFireSteady;
		[DataMember]
		public virtual bool PanicFireSteady
		{
			get
			{
				return m_PanicFireSteady;
			}
			set
			{
				if (m_PanicFireSteady != value)
				{
					m_PanicFireSteady = value;
					PanicFireSteady_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PanicFireSteady_IsDirty { get; private set; }
		private bool m_AllowShortcutsForRegularArm;
		[DataMember]
		public virtual bool AllowShortcutsForRegularArm
		{
			get
			{
				return m_AllowShortcutsForRegularArm;
			}
			set
			{
				if (m_AllowShortcutsForRegularArm != value)
				{
					m_AllowShortcutsForRegularArm = value;
					AllowShortcutsForRegularArm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForRegularArm_IsDirty { get; private set; }
		private bool m_AllowShortcutsForStayArm;
		[DataMember]
		public virtual bool AllowShortcutsForStayArm
		{
			get
			{
				return m_AllowShortcutsForStayArm;
			}
			set
			{
				if (m_AllowShortcutsForStayArm != value)
				{
					m_AllowShortcutsForStayArm = value;
					AllowShortcutsForStayArm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForStayArm_IsDirty { get; private set; }
		private bool m_AllowShortcutsForNightArm;
		[DataMember]
		public virtual bool AllowShortcutsForNightArm
		{
			get
			{
				return m_AllowShortcutsForNightArm;
			}
			set
			{
				if (m_AllowShortcutsForNightArm != value)
				{
					m_AllowShortcutsForNightArm = value;
					AllowShortcutsForNightArm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForNightArm_IsDirty { get; private set; }
		private bool m_AllowShortcutsForStayDisarm;
		[DataMember]
		public virtual bool AllowShortcutsForStayDisarm
		{
			get
			{
				return m_AllowShortcutsForStayDisarm;
			}
			set
			{
				if (m_AllowShortcutsForStayDisarm != value)
				{
					m_AllowShortcutsForStayDisarm = value;
					AllowShortcutsForStayDisarm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForStayDisarm_IsDirty { get; private set; }
		private bool m_AllowShortcutsForNightDisarm;
		[DataMember]
		public virtual bool AllowShortcutsForNightDisarm
		{
			get
			{
				return m_AllowShortcutsForNightDisarm;
			}
			set
			{
				if (m_AllowShortcutsForNightDisarm != value)
				{
					m_AllowShortcutsForNightDisarm = value;
					AllowShortcutsForNightDisarm_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForNightDisarm_IsDirty { get; private set; }
		private bool m_AllowShortcutsForHistory;
		[DataMember]
		public virtual bool AllowShortcutsForHistory
		{
			get
			{
				return m_AllowShortcutsForHistory;
			}
			set
			{
				if (m_AllowShortcutsForHistory != value)
				{
					m_AllowShortcutsForHistory = value;
					AllowShortcutsForHistory_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForHistory_IsDirty { get; private set; }
		private bool m_AllowShortcutsForZoneBypass;
		[DataMember]
		public virtual bool AllowShortcutsForZoneBypass
		{
			get
			{
				return m_AllowShortcutsForZoneBypass;
			}
			set
			{
				if (m_AllowShortcutsForZoneBypass != value)
				{
					m_AllowShortcutsForZoneBypass = value;
					AllowShortcutsForZoneBypass_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForZoneBypass_IsDirty { get; private set; }
		private bool m_AllowShortcutsForDateTimeSetting;
		[DataMember]
		public virtual bool AllowShortcutsForDateTimeSetting
		{
			get
			{
				return m_AllowShortcutsForDateTimeSetting;
			}
			set
			{
				if (m_AllowShortcutsForDateTimeSetting != value)
				{
					m_AllowShortcutsForDateTimeSetting = value;
					AllowShortcutsForDateTimeSetting_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AllowShortcutsForDateTimeSetting_IsDirty { get; private set; }
		/// <summary>
		/// Same nullable signed-field layout as PoliceCodeTimer, also with no default, so
		/// NoMovementDelay starts null.
		/// </summary>
		private short? m_NoMovementDelay;
		public virtual short? NoMovementDelayAsSigned
		{
			get
			{
				return m_NoMovementDelay;
			}
			set
			{
				if (m_NoMovementDelay != value)
				{
					m_NoMovementDelay = value;
					NoMovementDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort? NoMovementDelay
		{
			get
			{
				if (!m_NoMovementDelay.HasValue)
				{
					return null;
				}
				return (ushort)(m_NoMovementDelay.GetValueOrDefault());
			}
			set
			{
				// Cast instead of ==
				if (m_NoMovementDelay != (short?)value)
				{
					// Cast instead of assign
					m_NoMovementDelay = (short?)value;
					NoMovementDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool NoMovementDelay_IsDirty { get; private set; }
		/// <summary>
		/// Default of 3 is assigned by the constructor; the number is passed through as it is.
		/// </summary>
		[DataMember]
		public static byte NoMovementArmModeDefaultValue = 3;
		private byte m_NoMovementArmMode;
		[DataMember]
		public virtual byte NoMovementArmMode
		{
			get
			{
				return m_NoMovementArmMode;
			}
			set
			{
				if (m_NoMovementArmMode != value)
				{
					m_NoMovementArmMode = value;
					NoMovementArmMode_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool NoMovementArmMode_IsDirty { get; private set; }
		/// <summary>
		/// An int field sits behind a uint property. The default of 0 matches the field's initial
		/// value, so the constructor's assignment changes nothing and raises no flag even before
		/// ResetState runs.
		/// </summary>
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;
		private int m_LastSyncVersion;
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
				}
			}
		}
		[DataMember]
		public virtual uint LastSyncVersion
		{
			// A field holding -1294967296 reads back as 3000000000, because the cast adds 2^32 to
			// any negative int.
			get
			{
				return (uint)m_LastSyncVersion;
			}
			// Narrowing uint to int keeps the bits, so values above int.MaxValue are stored as
			// negatives and restored exactly by the getter; comparison happens on the signed
			// values.
			set
			{
				// Cast instead of ==
				if (m_LastSyncVersion != (int)value)
				{
					// Cast instead of assign
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		/// <summary>
		/// CurrentVersion uses the same int-behind-uint layout and zero default as LastSyncVersion.
		/// </summary>
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;
		private int m_CurrentVersion;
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
				}
			}
		}
		[DataMember]
		public virtual uint CurrentVersion
		{
			get
			{
				return (uint)m_CurrentVersion;
			}
			set
			{
				// Cast instead of ==
				if (m_CurrentVersion != (int)value)
				{
					// Cast instead of assign
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		/// <summary>
		/// These three defaults are all zero, equal to their fields' initial values, so their
		/// constructor assignments never raise a flag.
		/// </summary>
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		private byte m_UnusedEntityFlags;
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
				}
			}
		}
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		[DataMember]
		public static int UnusedOptionsDefaultValue = 0;
		private int m_UnusedOptions;
		[DataMember]
		public virtual int UnusedOptions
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
				}
			}
		}
		[DataMember]
		public virtual bool UnusedOptions_IsDirty { get; private set; }
		[DataMember]
		public static int UnusedOptions2DefaultValue = 0;
		private int m_UnusedOptions2;
		[DataMember]
		public virtual int UnusedOptions2
		{
			get
			{
				return m_UnusedOptions2;
			}
			set
			{
				if (m_UnusedOptions2 != value)
				{
					m_UnusedOptions2 = value;
					UnusedOptions2_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnusedOptions2_IsDirty { get; private set; }
		/// <summary>
		/// The property stores the caller's array itself, not a copy: later edits made through that
		/// array change the stored bytes without setting the dirty flag.
		/// </summary>
		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get
			{
				return m_ConfigPadding;
			}
			// Unlike the other setters, this one stores the new value on every call, even when
			// contents match, so afterwards the field refers to the array just given.
			set
			{
				// A null on either side marks the array dirty, including assigning null when the
				// field is already null, because there is nothing to compare element by element.
				if ((m_ConfigPadding == null) || (value == null))
				{
					ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					// Equal lengths are compared byte by byte from the last index down; the first
					// mismatch sets the flag and stops. Example: {1,2,3} replaced by {1,2,4} is
					// caught at index 2 on the first step, while an equal {1,2,3} runs to the end
					// without setting it.
					for(int i = value.Length - 1; i >= 0; i--)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					// A length change always counts as a change, without any look at the contents.
					ConfigPadding_IsDirty = true;
				}
				// assign the new value
				m_ConfigPadding = value;
			}
		}
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		[DataMember]
		public static bool IsAntiPassbackEnabledDefaultValue = false;
		private bool m_IsAntiPassbackEnabled;
		[DataMember]
		public virtual bool IsAntiPassbackEnabled
		{
			get
			{
				return m_IsAntiPassbackEnabled;
			}
			set
			{
				if (m_IsAntiPassbackEnabled != value)
				{
					m_IsAntiPassbackEnabled = value;
					IsAntiPassbackEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool IsAntiPassbackEnabled_IsDirty { get; private set; }
		/// <summary>
		/// The uint default of 60 goes through the uint? setter into an int? field, so a new
		/// partition starts with 60 rather than null.
		/// </summary>
		[DataMember]
		public static uint AntiPassbackDelayDefaultValue = 60;
		private int? m_AntiPassbackDelay;
		public virtual int? AntiPassbackDelayAsSigned
		{
			get
			{
				return m_AntiPassbackDelay;
			}
			set
			{
				if (m_AntiPassbackDelay != value)
				{
					m_AntiPassbackDelay = value;
					AntiPassbackDelay_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Same nullable reinterpretation as the ushort delays, widened to 32 bits: null stays
		/// null, and a stored -1 reads back as 4294967295.
		/// </summary>
		[DataMember]
		public virtual uint? AntiPassbackDelay
		{
			get
			{
				if (!m_AntiPassbackDelay.HasValue)
				{
					return null;
				}
				return (uint)(m_AntiPassbackDelay.GetValueOrDefault());
			}
			set
			{
				// Cast instead of ==
				if (m_AntiPassbackDelay != (int?)value)
				{
					// Cast instead of assign
					m_AntiPassbackDelay = (int?)value;
					AntiPassbackDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AntiPassbackDelay_IsDirty { get; private set; }
		private Guid? m_AntiPassbackScheduleId;
		[DataMember]
		public virtual Guid? AntiPassbackScheduleId
		{
			get
			{
				return m_AntiPassbackScheduleId;
			}
			set
			{
				if (m_AntiPassbackScheduleId != value)
				{
					m_AntiPassbackScheduleId = value;
					AntiPassbackScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AntiPassbackScheduleId_IsDirty { get; private set; }
		[DataMember]
		public static byte AntiPassbackModeDefaultValue = 0;
		private byte m_AntiPassbackMode;
		[DataMember]
		public virtual byte AntiPassbackMode
		{
			get
			{
				return m_AntiPassbackMode;
			}
			set
			{
				if (m_AntiPassbackMode != value)
				{
					m_AntiPassbackMode = value;
					AntiPassbackMode_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AntiPassbackMode_IsDirty { get; private set; }
		/// <summary>
		/// TimeSpan? has no default here, so LocatorResetTime starts null; comparison is by value,
		/// and null against any time counts as a change.
		/// </summary>
		private TimeSpan? m_LocatorResetTime;
		[DataMember]
		public virtual TimeSpan? LocatorResetTime
		{
			get
			{
				return m_LocatorResetTime;
			}
			set
			{
				if (m_LocatorResetTime != value)
				{
					m_LocatorResetTime = value;
					LocatorResetTime_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LocatorResetTime_IsDirty { get; private set; }
		/// <summary>
		/// Same short-behind-ushort layout as the entry delays, with a default of 0 that equals the
		/// field's initial value.
		/// </summary>
		[DataMember]
		public static ushort ScheduleAntiPassbackResetDefaultValue = 0;
		private short m_ScheduleAntiPassbackReset;
		public virtual short ScheduleAntiPassbackResetAsSigned
		{
			get
			{
				return m_ScheduleAntiPassbackReset;
			}
			set
			{
				if (m_ScheduleAntiPassbackReset != value)
				{
					m_ScheduleAntiPassbackReset = value;
					ScheduleAntiPassbackReset_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual ushort ScheduleAntiPassbackReset
		{
			get
			{
				return (ushort)m_ScheduleAntiPassbackReset;
			}
			set
			{
				// Cast instead of ==
				if (m_ScheduleAntiPassbackReset != (short)value)
				{
					// Cast instead of assign
					m_ScheduleAntiPassbackReset = (short)value;
					ScheduleAntiPassbackReset_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ScheduleAntiPassbackReset_IsDirty { get; private set; }
		/// <summary>
		/// The default is false, which is also bool's initial value, so this constructor assignment
		/// raises no flag.
		/// </summary>
		[DataMember]
		public static bool AlarmIsValidDefaultValue = false;
		private bool m_AlarmIsValid;
		[DataMember]
		public virtual bool AlarmIsValid
		{
			get
			{
				return m_AlarmIsValid;
			}
			set
			{
				if (m_AlarmIsValid != value)
				{
					m_AlarmIsValid = value;
					AlarmIsValid_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmIsValid_IsDirty { get; private set; }
		private Guid? m_AlarmStatusArmInput;
		[DataMember]
		public virtual Guid? AlarmStatusArmInput
		{
			get
			{
				return m_AlarmStatusArmInput;
			}
			set
			{
				if (m_AlarmStatusArmInput != value)
				{
					m_AlarmStatusArmInput = value;
					AlarmStatusArmInput_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmStatusArmInput_IsDirty { get; private set; }
		private Guid? m_AlarmStatusAlarmInput;
		[DataMember]
		public virtual Guid? AlarmStatusAlarmInput
		{
			get
			{
				return m_AlarmStatusAlarmInput;
			}
			set
			{
				if (m_AlarmStatusAlarmInput != value)
				{
					m_AlarmStatusAlarmInput = value;
					AlarmStatusAlarmInput_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmStatusAlarmInput_IsDirty { get; private set; }
		private Guid? m_AlarmSystemControlOutput;
		[DataMember]
		public virtual Guid? AlarmSystemControlOutput
		{
			get
			{
				return m_AlarmSystemControlOutput;
			}
			set
			{
				if (m_AlarmSystemControlOutput != value)
				{
					m_AlarmSystemControlOutput = value;
					AlarmSystemControlOutput_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmSystemControlOutput_IsDirty { get; private set; }
		/// <summary>
		/// Signed short exposed directly, with no unsigned view; its zero default raises no flag.
		/// </summary>
		[DataMember]
		public static short AlarmOutputEntityTypeDefaultValue = 0;
		private short m_AlarmOutputEntityType;
		[DataMember]
		public virtual short AlarmOutputEntityType
		{
			get
			{
				return m_AlarmOutputEntityType;
			}
			set
			{
				if (m_AlarmOutputEntityType != value)
				{
					m_AlarmOutputEntityType = value;
					AlarmOutputEntityType_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmOutputEntityType_IsDirty { get; private set; }
		[DataMember]
		public static byte AlarmOutputTypeDefaultValue = 0;
		private byte m_AlarmOutputType;
		[DataMember]
		public virtual byte AlarmOutputType
		{
			get
			{
				return m_AlarmOutputType;
			}
			set
			{
				if (m_AlarmOutputType != value)
				{
					m_AlarmOutputType = value;
					AlarmOutputType_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmOutputType_IsDirty { get; private set; }
		/// <summary>
		/// Stored and serialized as a nullable signed short, with no unsigned view and no default,
		/// so it starts null.
		/// </summary>
		private short? m_AlarmPulseTime;
		[DataMember]
		public virtual short? AlarmPulseTime
		{
			get
			{
				return m_AlarmPulseTime;
			}
			set
			{
				if (m_AlarmPulseTime != value)
				{
					m_AlarmPulseTime = value;
					AlarmPulseTime_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AlarmPulseTime_IsDirty { get; private set; }
		[DataMember]
		public static byte SyncStateDefaultValue = 0;
		private byte m_SyncState;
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
				}
			}
		}
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		[DataMember]
		public static bool LockDownEnabledDefaultValue = true;
		private bool m_LockDownEnabled;
		[DataMember]
		public virtual bool LockDownEnabled
		{
			get
			{
				return m_LockDownEnabled;
			}
			set
			{
				if (m_LockDownEnabled != value)
				{
					m_LockDownEnabled = value;
					LockDownEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LockDownEnabled_IsDirty { get; private set; }
		/// <summary>
		/// True as soon as any one of this class's dirty flags is set. It reads only the flags
		/// declared here, not base.HasChanges. A setting added to this class needs its flag added
		/// both here and in ResetState, or edits to it are either missed or never cleared.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return IsValid_IsDirty || DisplayName_IsDirty || Notes_IsDirty || HWId_IsDirty || HWState_IsDirty || ModuleId_IsDirty || MustArmOnDualCardRead_IsDirty || MustDisarmOnAccessGranted_IsDirty || MustRestartOnExitDelay_IsDirty || ShortEntryDelay_IsDirty || LongEntryDelay_IsDirty || ExitDelay_IsDirty || AutoArmDelay_IsDirty || AlarmTransmissionDelay_IsDirty || ConfirmationDelay_IsDirty || ZoneCrossingDelay_IsDirty || AlarmsBeforeShutdown_IsDirty || AutoArmScheduleId_IsDirty || UseAutoArmScheduleForArm_IsDirty || UseAutoArmScheduleForDisarm_IsDirty || WrongCodeCountBeforePartitionLockout_IsDirty || PartitionLockoutDuration_IsDirty || RecentClosingDelay_IsDirty || PoliceCodeTimer_IsDirty || ClosingDelinquency_IsDirty || AutoArmPosponeDelay_IsDirty || AutoArmScheduleArmMode_IsDirty || NoMovementScheduleId_IsDirty || PanicPoliceEnabled_IsDirty || PanicPoliceAudible_IsDirty || PanicPoliceSteady_IsDirty || PanicEmergencyEnabled_IsDirty || PanicEmergencyAudible_IsDirty || PanicEmergencySteady_IsDirty || PanicFireEnabled_IsDirty || PanicFireAudible_IsDirty || PanicFireSteady_IsDirty || AllowShortcutsForRegularArm_IsDirty || AllowShortcutsForStayArm_IsDirty || AllowShortcutsForNightArm_IsDirty || AllowShortcutsForStayDisarm_IsDirty || AllowShortcutsForNightDisarm_IsDirty || AllowShortcutsForHistory_IsDirty || AllowShortcutsForZoneBypass_IsDirty || AllowShortcutsForDateTimeSetting_IsDirty || NoMovementDelay_IsDirty || NoMovementArmMode_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || UnusedEntityFlags_IsDirty || UnusedOptions_IsDirty || UnusedOptions2_IsDirty || ConfigPadding_IsDirty || IsAntiPassbackEnabled_IsDirty || AntiPassbackDelay_IsDirty || AntiPassbackScheduleId_IsDirty || AntiPassbackMode_IsDirty || LocatorResetTime_IsDirty || ScheduleAntiPassbackReset_IsDirty || AlarmIsValid_IsDirty || AlarmStatusArmInput_IsDirty || AlarmStatusAlarmInput_IsDirty || AlarmSystemControlOutput_IsDirty || AlarmOutputEntityType_IsDirty || AlarmOutputType_IsDirty || AlarmPulseTime_IsDirty || SyncState_IsDirty || LockDownEnabled_IsDirty;
			}
		}
		/// <summary>
		/// Sets each default through its public setter, raising the flag of every value that
		/// differs from its field's initial state, then calls ResetState so a new partition reports
		/// HasChanges as false; without that last call those flags would stay set. Because the
		/// setters are virtual, a subclass override runs here before the subclass constructor body.
		/// DataContractSerializer does not run constructors, so an object it creates takes its
		/// values and flags from the stream instead.
		/// </summary>
		public BasePartition()
		{
			// Default some internal fields to their defaults as a courtesy
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			MustArmOnDualCardRead = MustArmOnDualCardReadDefaultValue;
			MustDisarmOnAccessGranted = MustDisarmOnAccessGrantedDefaultValue;
			MustRestartOnExitDelay = MustRestartOnExitDelayDefaultValue;
			ShortEntryDelay = ShortEntryDelayDefaultValue;
			LongEntryDelay = LongEntryDelayDefaultValue;
			ExitDelay = ExitDelayDefaultValue;
			AutoArmDelay = AutoArmDelayDefaultValue;
			AlarmTransmissionDelay = AlarmTransmissionDelayDefaultValue;
			ConfirmationDelay = ConfirmationDelayDefaultValue;
			ZoneCrossingDelay = ZoneCrossingDelayDefaultValue;
			AlarmsBeforeShutdown = AlarmsBeforeShutdownDefaultValue;
			WrongCodeCountBeforePartitionLockout = WrongCodeCountBeforePartitionLockoutDefaultValue;
			PartitionLockoutDuration = PartitionLockoutDurationDefaultValue;
			RecentClosingDelay = RecentClosingDelayDefaultValue;
			AutoArmPosponeDelay = AutoArmPosponeDelayDefaultValue;
			AutoArmScheduleArmMode = AutoArmScheduleArmModeDefaultValue;
			NoMovementArmMode = NoMovementArmModeDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			UnusedOptions2 = UnusedOptions2DefaultValue;
			IsAntiPassbackEnabled = IsAntiPassbackEnabledDefaultValue;
			AntiPassbackDelay = AntiPassbackDelayDefaultValue;
			AntiPassbackMode = AntiPassbackModeDefaultValue;
			ScheduleAntiPassbackReset = ScheduleAntiPassbackResetDefaultValue;
			AlarmIsValid = AlarmIsValidDefaultValue;
			AlarmOutputEntityType = AlarmOutputEntityTypeDefaultValue;
			AlarmOutputType = AlarmOutputTypeDefaultValue;
			SyncState = SyncStateDefaultValue;
			LockDownEnabled = LockDownEnabledDefaultValue;

			// Reset the dirty flags
			ResetState();
		}
		/// <summary>
		/// Clears the base class's state first, then every flag of this class. It changes no
		/// setting values: the current values become the baseline that later setter calls compare
		/// against.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			MustArmOnDualCardRead_IsDirty = false;
			MustDisarmOnAccessGranted_IsDirty = false;
			MustRestartOnExitDelay_IsDirty = false;
			ShortEntryDelay_IsDirty = false;
			LongEntryDelay_IsDirty = false;
			ExitDelay_IsDirty = false;
			AutoArmDelay_IsDirty = false;
			AlarmTransmissionDelay_IsDirty = false;
			ConfirmationDelay_IsDirty = false;
			ZoneCrossingDelay_IsDirty = false;
			AlarmsBeforeShutdown_IsDirty = false;
			AutoArmScheduleId_IsDirty = false;
			UseAutoArmScheduleForArm_IsDirty = false;
			UseAutoArmScheduleForDisarm_IsDirty = false;
			WrongCodeCountBeforePartitionLockout_IsDirty = false;
			PartitionLockoutDuration_IsDirty = false;
			RecentClosingDelay_IsDirty = false;
			PoliceCodeTimer_IsDirty = false;
			ClosingDelinquency_IsDirty = false;
			AutoArmPosponeDelay_IsDirty = false;
			AutoArmScheduleArmMode_IsDirty = false;
			NoMovementScheduleId_IsDirty = false;
			PanicPoliceEnabled_IsDirty = false;
			PanicPoliceAudible_IsDirty = false;
			PanicPoliceSteady_IsDirty = false;
			PanicEmergencyEnabled_IsDirty = false;
			PanicEmergencyAudible_IsDirty = false;
			PanicEmergencySteady_IsDirty = false;
			PanicFireEnabled_IsDirty = false;
			PanicFireAudible_IsDirty = false;
			PanicFireSteady_IsDirty = false;
			AllowShortcutsForRegularArm_IsDirty = false;
			AllowShortcutsForStayArm_IsDirty = false;
			AllowShortcutsForNightArm_IsDirty = false;
			AllowShortcutsForStayDisarm_IsDirty = false;
			AllowShortcutsForNightDisarm_IsDirty = false;
			AllowShortcutsForHistory_IsDirty = false;
			AllowShortcutsForZoneBypass_IsDirty = false;
			AllowShortcutsForDateTimeSetting_IsDirty = false;
			NoMovementDelay_IsDirty = false;
			NoMovementArmMode_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			UnusedOptions_IsDirty = false;
			UnusedOptions2_IsDirty = false;
			ConfigPadding_IsDirty = false;
			IsAntiPassbackEnabled_IsDirty = false;
			AntiPassbackDelay_IsDirty = false;
			AntiPassbackScheduleId_IsDirty = false;
			AntiPassbackMode_IsDirty = false;
			LocatorResetTime_IsDirty = false;
			ScheduleAntiPassbackReset_IsDirty = false;
			AlarmIsValid_IsDirty = false;
			AlarmStatusArmInput_IsDirty = false;
			AlarmStatusAlarmInput_IsDirty = false;
			AlarmSystemControlOutput_IsDirty = false;
			AlarmOutputEntityType_IsDirty = false;
			AlarmOutputType_IsDirty = false;
			AlarmPulseTime_IsDirty = false;
			SyncState_IsDirty = false;
			LockDownEnabled_IsDirty = false;
		}
		/// <summary>
		/// Returns a fixed type code on every call, without reading any field, so all partitions
		/// share it unless a subclass overrides it.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 10;
		}
	}
}
