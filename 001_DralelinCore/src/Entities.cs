/*
 * Defines serializable reader, relay and report records that track, field by field, which values
 * have been edited since the last reset. Each abstract base keeps a private backing field per
 * property, a public flag with a private setter, and often a public static default value, and each
 * setter raises its flag only when the new value differs from the stored one. HasChanges ORs the
 * flags together, and ResetState clears them after running the base class reset. Constructors push
 * the defaults through the setters and then call ResetState, so a new object starts with no
 * changes. Reader and Relay are the concrete types, and they report hardware entity types 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Security.Cryptography;

namespace Dralelin.Core
{
	/// <summary>
	/// Holds the configuration of a reader: its labels, hardware binding, output links, format and
	/// interface bytes, and sync counters. Each property follows the same pattern of setter plus
	/// flag, so a caller can send or save only the fields whose flag is set and then call
	/// ResetState.
	/// </summary>
	[DataContract]
	public abstract class BaseReader : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Base Property Declarations
		
		private bool m_IsValid;
		
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				// An equal value leaves the flag as it is. Once the flag is raised it stays true,
				// even if the old value is set back later, until ResetState clears it.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					this.IsValid_IsDirty = true;
				}
			}
		}
		
		/// <summary>
		/// The setter is private, so only this class's property setters and ResetState can change
		/// the flag. The DataMember attribute puts the flag in the data contract alongside the
		/// value it describes.
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }
		
		/// <summary>
		/// Only the constructor reads this default. Because it is a public static field, changing
		/// it affects every reader built afterwards in the process, but not readers that already
		/// exist.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;
		
		
		private string m_DisplayName;
		
		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				// String inequality compares contents, so assigning an equal string from another
				// instance does not mark the field dirty. Changing null to an empty string does
				// mark it.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					this.DisplayName_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }
		
		
		private string m_Notes;
		
		[DataMember]
		public virtual string Notes
		{
			get { return m_Notes; }
			set
			{
				if (m_Notes != value)
				{
					m_Notes = value;
					this.Notes_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }
		
		
		private int m_HWId;
		
		/// <summary>
		/// No default is assigned for DisplayName or Notes, so they start as null, and HWId starts
		/// at HWIdDefaultValue.
		/// </summary>
		[DataMember]
		public virtual int HWId
		{
			get { return m_HWId; }
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					this.HWId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }
		
		[DataMember]
		public static int HWIdDefaultValue = 0;
		
		
		private byte m_HWState;
		
		[DataMember]
		public virtual byte HWState
		{
			get { return m_HWState; }
			set
			{
				if (m_HWState != value)
				{
					m_HWState = value;
					this.HWState_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }
		
		/// <summary>
		/// Unlike most other byte defaults in this class, the hardware state starts at 1 rather
		/// than 0.
		/// </summary>
		[DataMember]
		public static byte HWStateDefaultValue = 1;
		
		
		/// <summary>
		/// The three output links are nullable; null means no output is attached. The constructor
		/// does not set them, so a new reader has all three as null and not dirty.
		/// </summary>
		private Guid? m_RedOutputId;
		
		[DataMember]
		public virtual Guid? RedOutputId
		{
			get { return m_RedOutputId; }
			set
			{
				Guid? _val = m_RedOutputId;
				Guid? val_ = value;
				// The value counts as changed when exactly one side is null, or when both sides
				// have a value and the Guids differ. For example, null to null is no change, null
				// to a Guid is a change, and G to G is no change.
				if (_val.HasValue != val_.HasValue || _val.HasValue && _val.GetValueOrDefault() != val_.GetValueOrDefault())
				{
					m_RedOutputId = value;
					this.RedOutputId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool RedOutputId_IsDirty { get; private set; }
		
		
		private Guid? m_GreenOutputId;
		
		[DataMember]
		public virtual Guid? GreenOutputId
		{
			get { return m_GreenOutputId; }
			set
			{
				Guid? _val = m_GreenOutputId;
				Guid? val_ = value;
				if (_val.HasValue != val_.HasValue || _val.HasValue && _val.GetValueOrDefault() != val_.GetValueOrDefault())
				{
					m_GreenOutputId = value;
					this.GreenOutputId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool GreenOutputId_IsDirty { get; private set; }
		
		
		private Guid? m_BuzzerOutputId;
		
		[DataMember]
		public virtual Guid? BuzzerOutputId
		{
			get { return m_BuzzerOutputId; }
			set
			{
				Guid? _val = m_BuzzerOutputId;
				Guid? val_ = value;
				if (_val.HasValue != val_.HasValue || _val.HasValue && _val.GetValueOrDefault() != val_.GetValueOrDefault())
				{
					m_BuzzerOutputId = value;
					this.BuzzerOutputId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool BuzzerOutputId_IsDirty { get; private set; }
		
		
		/// <summary>
		/// The constructor does not assign ModuleId, so it starts as Guid.Empty and not dirty.
		/// </summary>
		private Guid m_ModuleId;
		
		[DataMember]
		public virtual Guid ModuleId
		{
			get { return m_ModuleId; }
			set
			{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					this.ModuleId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }
		
		
		private byte m_LedColor;
		
		[DataMember]
		public virtual byte LedColor
		{
			get { return m_LedColor; }
			set
			{
				if (m_LedColor != value)
				{
					m_LedColor = value;
					this.LedColor_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool LedColor_IsDirty { get; private set; }
		
		[DataMember]
		public static byte LedColorDefaultValue = 0;
		
		
		/// <summary>
		/// The backing field is a signed int, but the public property is uint. The casts
		/// reinterpret the bits, so setting 4294967295 stores -1, and reading it back returns
		/// 4294967295.
		/// </summary>
		private int m_LastSyncVersion;
		
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get { return (uint) m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != (int) value)
				{
					m_LastSyncVersion = (int) value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		
		/// <summary>
		/// This shares the backing field and the dirty flag with LastSyncVersion, so a write
		/// through either view marks the same field dirty. For example, setting -1 here and then
		/// reading LastSyncVersion gives 4294967295.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != (int) value)
				{
					m_LastSyncVersion = (int) value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;
		
		
		/// <summary>
		/// Uses the same signed-storage and unsigned-view scheme as LastSyncVersion, with its own
		/// field and flag.
		/// </summary>
		private int m_CurrentVersion;
		
		[DataMember]
		public virtual uint CurrentVersion
		{
			get { return (uint) m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int) value)
				{
					m_CurrentVersion = (int) value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
		
		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int) value)
				{
					m_CurrentVersion = (int) value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;
		
		/// <summary>
		/// This flag byte is stored and tracked like any other field. It starts at
		/// UnusedEntityFlagsDefaultValue.
		/// </summary>
		private byte m_UnusedEntityFlags;
		
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					this.UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		
		
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		
		/// <summary>
		/// The constructor does not set the padding array, so it starts as null.
		/// </summary>
		private byte[] m_ConfigPadding;
		
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// A null on either side always counts as a change. This means that even setting
				// null over null raises the flag.
				if (m_ConfigPadding == null || value == null)
				{
					this.ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					// When the lengths match, the bytes are compared from the last one to the
					// first, and the loop stops at the first mismatch. Equal contents leave the
					// flag untouched.
					for (int i = value.Length - 1; i >= 0; --i)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							this.ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					this.ConfigPadding_IsDirty = true;
				}
				// The stored value is the caller's array reference and is assigned whatever the
				// comparison found. If the caller later edits that array in place, the flag is not
				// raised, because the setter never sees the edit.
				m_ConfigPadding = value;
			}
		}
		
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		
		
		/// <summary>
		/// The reader type is held as a raw byte. The concrete Reader class exposes it as
		/// ReaderTypeEnum.
		/// </summary>
		private byte m_ReaderType;
		
		[DataMember]
		public virtual byte ReaderType
		{
			get { return m_ReaderType; }
			set
			{
				if (m_ReaderType != value)
				{
					m_ReaderType = value;
					this.ReaderType_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool ReaderType_IsDirty { get; private set; }
		
		[DataMember]
		public static byte ReaderTypeDefaultValue = 0;
		
		
		private byte m_CentaurReaderFormatIn;
		
		[DataMember]
		public virtual byte CentaurReaderFormatIn
		{
			get { return m_CentaurReaderFormatIn; }
			set
			{
				if (m_CentaurReaderFormatIn != value)
				{
					m_CentaurReaderFormatIn = value;
					this.CentaurReaderFormatIn_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool CentaurReaderFormatIn_IsDirty { get; private set; }
		
		[DataMember]
		public static byte CentaurReaderFormatInDefaultValue = 0;
		
		
		private byte m_CentaurKeypadFormatIn;
		
		[DataMember]
		public virtual byte CentaurKeypadFormatIn
		{
			get { return m_CentaurKeypadFormatIn; }
			set
			{
				if (m_CentaurKeypadFormatIn != value)
				{
					m_CentaurKeypadFormatIn = value;
					this.CentaurKeypadFormatIn_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool CentaurKeypadFormatIn_IsDirty { get; private set; }
		
		[DataMember]
		public static byte CentaurKeypadFormatInDefaultValue = 0;
		
		
		private byte m_ReaderInterface;
		
		[DataMember]
		public virtual byte ReaderInterface
		{
			get { return m_ReaderInterface; }
			set
			{
				if (m_ReaderInterface != value)
				{
					m_ReaderInterface = value;
					this.ReaderInterface_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool ReaderInterface_IsDirty { get; private set; }
		
		[DataMember]
		public static byte ReaderInterfaceDefaultValue = 0;
		
		
		/// <summary>
		/// The sync state is tracked like the other fields, so any change to it alone makes
		/// HasChanges true.
		/// </summary>
		private byte m_SyncState;
		
		[DataMember]
		public virtual byte SyncState
		{
			get { return m_SyncState; }
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					this.SyncState_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		
		[DataMember]
		public static byte SyncStateDefaultValue = 0;
		
		#endregion

		/// <summary>
		/// Checks only the flags declared in this class and does not consult the base class's
		/// HasChanges. A property added here must be added to this list and to ResetState, or its
		/// edits will go unreported or never be cleared.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return this.IsValid_IsDirty
				    || this.DisplayName_IsDirty
				    || this.Notes_IsDirty
				    || this.HWId_IsDirty
				    || this.HWState_IsDirty
				    || this.RedOutputId_IsDirty
				    || this.GreenOutputId_IsDirty
				    || this.BuzzerOutputId_IsDirty
				    || this.ModuleId_IsDirty
				    || this.LedColor_IsDirty
				    || this.LastSyncVersion_IsDirty
				    || this.CurrentVersion_IsDirty
				    || this.UnusedEntityFlags_IsDirty
				    || this.ConfigPadding_IsDirty
				    || this.ReaderType_IsDirty
				    || this.CentaurReaderFormatIn_IsDirty
				    || this.CentaurKeypadFormatIn_IsDirty
				    || this.ReaderInterface_IsDirty
				    || this.SyncState_IsDirty;
			}
		}
		
		/// <summary>
		/// The base class constructor runs first. The defaults are then assigned through the
		/// virtual setters, which raise flags, and any overrides in a subclass would run before
		/// that subclass's own constructor body.
		/// </summary>
		public BaseReader() : base()
		{
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			LedColor = LedColorDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			ReaderType = ReaderTypeDefaultValue;
			CentaurReaderFormatIn = CentaurReaderFormatInDefaultValue;
			CentaurKeypadFormatIn = CentaurKeypadFormatInDefaultValue;
			ReaderInterface = ReaderInterfaceDefaultValue;
			SyncState = SyncStateDefaultValue;
			// This call must come last. It clears the flags that the default assignments above
			// just raised, so a freshly built reader reports HasChanges as false.
			ResetState();
		}
		
		/// <summary>
		/// Calls the base class reset first, then lowers every flag declared here. The current
		/// values are kept, so after this call they become the new baseline that later edits are
		/// compared against.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.Notes_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.RedOutputId_IsDirty = false;
			this.GreenOutputId_IsDirty = false;
			this.BuzzerOutputId_IsDirty = false;
			this.ModuleId_IsDirty = false;
			this.LedColor_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.ReaderType_IsDirty = false;
			this.CentaurReaderFormatIn_IsDirty = false;
			this.CentaurKeypadFormatIn_IsDirty = false;
			this.ReaderInterface_IsDirty = false;
			this.SyncState_IsDirty = false;
		}

		/// <summary>
		/// Returns the fixed code 1 for readers. BaseRelay returns 2 for the same method.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 1;
		}
	}
	/// <summary>
	/// The concrete reader type adds no state of its own. It only adds a typed view of the reader
	/// type byte.
	/// </summary>
	[DataContract]
	[KnownType(typeof(Dralelin.Core.Reader))]
	public class Reader : BaseReader, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		public Reader() : base()
		{
		}

		/// <summary>
		/// This property is read-only. Casting the byte to the enum does not check the value, so a
		/// byte with no matching enum member comes back as an unnamed enum value.
		/// </summary>
		public virtual ReaderTypeEnum ReaderTypeEnum
		{
			get { return (ReaderTypeEnum) this.ReaderType; }
		}
	}

	/// <summary>
	/// Holds the configuration of a relay: its labels, hardware binding, contact mode, delays,
	/// schedules and sync counters. It uses the same setter and flag pattern as BaseReader.
	/// </summary>
	[DataContract]
	public abstract class BaseRelay : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Base Property Declarations
		
		private bool m_IsValid;
		
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				if (m_IsValid != value)
				{
					m_IsValid = value;
					this.IsValid_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }
		
		[DataMember]
		public static bool IsValidDefaultValue = true;
		
		
		private string m_DisplayName;
		
		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					this.DisplayName_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }
		
		
		private string m_Notes;
		
		[DataMember]
		public virtual string Notes
		{
			get { return m_Notes; }
			set
			{
				if (m_Notes != value)
				{
					m_Notes = value;
					this.Notes_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }
		
		
		private int m_HWId;
		
		[DataMember]
		public virtual int HWId
		{
			get { return m_HWId; }
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					this.HWId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }
		
		[DataMember]
		public static int HWIdDefaultValue = 0;
		
		
		private byte m_HWState;
		
		[DataMember]
		public virtual byte HWState
		{
			get { return m_HWState; }
			set
			{
				if (m_HWState != value)
				{
					m_HWState = value;
					this.HWState_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }
		
		[DataMember]
		public static byte HWStateDefaultValue = 1;
		
		
		private Guid m_ModuleId;
		
		[DataMember]
		public virtual Guid ModuleId
		{
			get { return m_ModuleId; }
			set
			{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					this.ModuleId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }
		
		
		/// <summary>
		/// IsNormallyOpen defaults to false through IsNormallyOpenDefaultValue.
		/// </summary>
		private bool m_IsNormallyOpen;
		
		[DataMember]
		public virtual bool IsNormallyOpen
		{
			get { return m_IsNormallyOpen; }
			set
			{
				if (m_IsNormallyOpen != value)
				{
					m_IsNormallyOpen = value;
					this.IsNormallyOpen_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool IsNormallyOpen_IsDirty { get; private set; }
		
		[DataMember]
		public static bool IsNormallyOpenDefaultValue = false;
		
		
		/// <summary>
		/// The delay is stored as a signed int and exposed as uint, so setting 4294967295 stores
		/// -1. ActivationDelayAsSigned shares this field and its flag.
		/// </summary>
		private int m_ActivationDelay;
		
		[DataMember]
		public virtual uint ActivationDelay
		{
			get { return (uint) m_ActivationDelay; }
			set
			{
				if (m_ActivationDelay != (int) value)
				{
					m_ActivationDelay = (int) value;
					this.ActivationDelay_IsDirty = true;
				}
			}
		}
		
		public virtual int ActivationDelayAsSigned
		{
			get { return m_ActivationDelay; }
			set
			{
				if (m_ActivationDelay != (int) value)
				{
					m_ActivationDelay = (int) value;
					this.ActivationDelay_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool ActivationDelay_IsDirty { get; private set; }
		
		[DataMember]
		public static uint ActivationDelayDefaultValue = 0;
		
		
		/// <summary>
		/// The field is a signed short exposed as ushort. Setting 65535 stores -1, and
		/// PreActivationDelayAsSigned then reads -1. A write through either view marks the same
		/// flag.
		/// </summary>
		private short m_PreActivationDelay;
		
		[DataMember]
		public virtual ushort PreActivationDelay
		{
			get { return (ushort) m_PreActivationDelay; }
			set
			{
				if (m_PreActivationDelay != (short) value)
				{
					m_PreActivationDelay = (short) value;
					this.PreActivationDelay_IsDirty = true;
				}
			}
		}
		
		public virtual short PreActivationDelayAsSigned
		{
			get { return m_PreActivationDelay; }
			set
			{
				if (m_PreActivationDelay != (short) value)
				{
					m_PreActivationDelay = (short) value;
					this.PreActivationDelay_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool PreActivationDelay_IsDirty { get; private set; }
		
		[DataMember]
		public static ushort PreActivationDelayDefaultValue = 0;
		
		
		/// <summary>
		/// Uses the same 16-bit signed-storage scheme as PreActivationDelay. For example, 40000 is
		/// stored as -25536.
		/// </summary>
		private short m_TimedActivationSchedule;
		
		[DataMember]
		public virtual ushort TimedActivationSchedule
		{
			get { return (ushort) m_TimedActivationSchedule; }
			set
			{
				if (m_TimedActivationSchedule != (short) value)
				{
					m_TimedActivationSchedule = (short) value;
					this.TimedActivationSchedule_IsDirty = true;
				}
			}
		}
		
		public virtual short TimedActivationScheduleAsSigned
		{
			get { return m_TimedActivationSchedule; }
			set
			{
				if (m_TimedActivationSchedule != (short) value)
				{
					m_TimedActivationSchedule = (short) value;
					this.TimedActivationSchedule_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool TimedActivationSchedule_IsDirty { get; private set; }
		
		[DataMember]
		public static ushort TimedActivationScheduleDefaultValue = 0;
		
		
		/// <summary>
		/// ActivationSchedule also uses the 16-bit signed-storage scheme and has a separate flag
		/// from TimedActivationSchedule.
		/// </summary>
		private short m_ActivationSchedule;
		
		[DataMember]
		public virtual ushort ActivationSchedule
		{
			get { return (ushort) m_ActivationSchedule; }
			set
			{
				if (m_ActivationSchedule != (short) value)
				{
					m_ActivationSchedule = (short) value;
					this.ActivationSchedule_IsDirty = true;
				}
			}
		}
		
		public virtual short ActivationScheduleAsSigned
		{
			get { return m_ActivationSchedule; }
			set
			{
				if (m_ActivationSchedule != (short) value)
				{
					m_ActivationSchedule = (short) value;
					this.ActivationSchedule_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool ActivationSchedule_IsDirty { get; private set; }
		
		[DataMember]
		public static ushort ActivationScheduleDefaultValue = 0;
		
		
		/// <summary>
		/// The two version counters use the same 32-bit signed-storage scheme as those on
		/// BaseReader.
		/// </summary>
		private int m_LastSyncVersion;
		
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get { return (uint) m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != (int) value)
				{
					m_LastSyncVersion = (int) value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		
		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != (int) value)
				{
					m_LastSyncVersion = (int) value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;
		
		
		private int m_CurrentVersion;
		
		[DataMember]
		public virtual uint CurrentVersion
		{
			get { return (uint) m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int) value)
				{
					m_CurrentVersion = (int) value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
		
		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int) value)
				{
					m_CurrentVersion = (int) value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;
		
		/// <summary>
		/// This byte of options is tracked and defaulted like the other fields. It is part of
		/// HasChanges.
		/// </summary>
		private byte m_UnusedOptions;
		
		[DataMember]
		public virtual byte UnusedOptions
		{
			get { return m_UnusedOptions; }
			set
			{
				if (m_UnusedOptions != value)
				{
					m_UnusedOptions = value;
					this.UnusedOptions_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool UnusedOptions_IsDirty { get; private set; }
		
		
		[DataMember]
		public static byte UnusedOptionsDefaultValue = 0;
		
		private byte m_UnusedEntityFlags;
		
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					this.UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		
		
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		
		/// <summary>
		/// The padding array starts as null. Its setter follows the BaseReader rules: any null
		/// counts as a change, same-length arrays are compared byte by byte, and the caller's array
		/// reference is stored.
		/// </summary>
		private byte[] m_ConfigPadding;
		
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				if (m_ConfigPadding == null || value == null)
				{
					this.ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					for (int i = value.Length - 1; i >= 0; --i)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							this.ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					this.ConfigPadding_IsDirty = true;
				}
				m_ConfigPadding = value;
			}
		}
		
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		
		
		private byte m_SyncState;
		
		[DataMember]
		public virtual byte SyncState
		{
			get { return m_SyncState; }
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					this.SyncState_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		
		[DataMember]
		public static byte SyncStateDefaultValue = 0;
		
		#endregion

		/// <summary>
		/// As in BaseReader, only this class's flags are ORed, so a new field needs to be added
		/// both here and to ResetState.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return this.IsValid_IsDirty
				    || this.DisplayName_IsDirty
				    || this.Notes_IsDirty
				    || this.HWId_IsDirty
				    || this.HWState_IsDirty
				    || this.ModuleId_IsDirty
				    || this.IsNormallyOpen_IsDirty
				    || this.ActivationDelay_IsDirty
				    || this.PreActivationDelay_IsDirty
				    || this.TimedActivationSchedule_IsDirty
				    || this.ActivationSchedule_IsDirty
				    || this.LastSyncVersion_IsDirty
				    || this.CurrentVersion_IsDirty
				    || this.UnusedOptions_IsDirty
				    || this.UnusedEntityFlags_IsDirty
				    || this.ConfigPadding_IsDirty
				    || this.SyncState_IsDirty;
			}
		}
		
		/// <summary>
		/// The defaults flow through the setters and raise flags, and the final ResetState lowers
		/// them again. DisplayName, Notes, ModuleId and ConfigPadding are left at null or
		/// Guid.Empty.
		/// </summary>
		public BaseRelay() : base()
		{
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			IsNormallyOpen = IsNormallyOpenDefaultValue;
			ActivationDelay = ActivationDelayDefaultValue;
			PreActivationDelay = PreActivationDelayDefaultValue;
			TimedActivationSchedule = TimedActivationScheduleDefaultValue;
			ActivationSchedule = ActivationScheduleDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			SyncState = SyncStateDefaultValue;
			ResetState();
		}
		
		/// <summary>
		/// Calls the base class reset, then clears every relay flag. The current values are kept as
		/// the new baseline.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.Notes_IsDirty = false;
			this.HWId_IsDirty = false;
			this.HWState_IsDirty = false;
			this.ModuleId_IsDirty = false;
			this.IsNormallyOpen_IsDirty = false;
			this.ActivationDelay_IsDirty = false;
			this.PreActivationDelay_IsDirty = false;
			this.TimedActivationSchedule_IsDirty = false;
			this.ActivationSchedule_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.UnusedOptions_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.SyncState_IsDirty = false;
		}

		/// <summary>
		/// Returns the fixed code 2 for relays, which separates them from readers, whose code is 1.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 2;
		}
	}
	/// <summary>
	/// The concrete relay type adds nothing to BaseRelay.
	/// </summary>
	[DataContract]
	[KnownType(typeof(Dralelin.Core.Relay))]
	public class Relay : BaseRelay, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		public Relay() : base()
		{
		}
	}

	/// <summary>
	/// A report record that links a report type to one entity through its type code, id and display
	/// name. It implements none of the hardware or module interfaces and does not override
	/// GetHWEntityType.
	/// </summary>
	[DataContract]
	public abstract class BaseReport : BaseEntity
	{
		#region Base Property Declarations
		
		/// <summary>
		/// Stored as int and exposed as uint. ReportTypeAsSigned shares this field and its flag.
		/// </summary>
		private int m_ReportType;

		[DataMember]
		public virtual uint ReportType
		{
			get { return (uint) m_ReportType; }
			set
			{
				if (m_ReportType != (int) value)
				{
					m_ReportType = (int) value;
					this.ReportType_IsDirty = true;
				}
			}
		}

		public virtual int ReportTypeAsSigned
		{
			get { return m_ReportType; }
			set
			{
				if (m_ReportType != (int) value)
				{
					m_ReportType = (int) value;
					this.ReportType_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool ReportType_IsDirty { get; private set; }
		
		[DataMember]
		public static uint ReportTypeDefaultValue = 0;
		
		
		/// <summary>
		/// Stored as short and exposed as ushort. For example, 65535 is stored as -1.
		/// </summary>
		private short m_EntityType;

		[DataMember]
		public virtual ushort EntityType
		{
			get { return (ushort) m_EntityType; }
			set
			{
				if (m_EntityType != (short) value)
				{
					m_EntityType = (short) value;
					this.EntityType_IsDirty = true;
				}
			}
		}

		public virtual short EntityTypeAsSigned
		{
			get { return m_EntityType; }
			set
			{
				if (m_EntityType != (short) value)
				{
					m_EntityType = (short) value;
					this.EntityType_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool EntityType_IsDirty { get; private set; }
		
		[DataMember]
		public static ushort EntityTypeDefaultValue = 0;
		
		
		/// <summary>
		/// EntityId has no default, so a new report starts with Guid.Empty and the flag not set.
		/// </summary>
		private Guid m_EntityId;
		
		[DataMember]
		public virtual Guid EntityId
		{
			get { return m_EntityId; }
			set
			{
				if (m_EntityId != value)
				{
					m_EntityId = value;
					this.EntityId_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool EntityId_IsDirty { get; private set; }
		
		
		private string m_DisplayName;
		
		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					this.DisplayName_IsDirty = true;
				}
			}
		}
		
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }
		
		
		/// <summary>
		/// Uses the same 32-bit signed-storage scheme as ReportType, with its own flag.
		/// </summary>
		private int m_EntityUseFor;

		[DataMember]
		public virtual uint EntityUseFor
		{
			get { return (uint) m_EntityUseFor; }
			set
			{
				if (m_EntityUseFor != (int) value)
				{
					m_EntityUseFor = (int) value;
					this.EntityUseFor_IsDirty = true;
				}
			}
		}

		public virtual int EntityUseForAsSigned
		{
			get { return m_EntityUseFor; }
			set
			{
				if (m_EntityUseFor != (int) value)
				{
					m_EntityUseFor = (int) value;
					this.EntityUseFor_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool EntityUseFor_IsDirty { get; private set; }
		
		[DataMember]
		public static uint EntityUseForDefaultValue = 0;
		
		#endregion


		/// <summary>
		/// Covers all five report fields but not the base class's HasChanges.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return this.ReportType_IsDirty
				    || this.EntityType_IsDirty
				    || this.EntityId_IsDirty
				    || this.DisplayName_IsDirty
				    || this.EntityUseFor_IsDirty;
			}
		}

		#region Constructors
		
		/// <summary>
		/// Only the three numeric defaults are applied here. EntityId stays Guid.Empty and
		/// DisplayName stays null. ResetState then clears the flags raised by these assignments.
		/// </summary>
		public BaseReport() : base()
		{
			this.ReportType = ReportTypeDefaultValue;
			this.EntityType = EntityTypeDefaultValue;
			this.EntityUseFor = EntityUseForDefaultValue;
			ResetState();
		}
		
		/// <summary>
		/// Calls the base class reset first, then clears the five report flags and keeps their
		/// current values.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			this.ReportType_IsDirty = false;
			this.EntityType_IsDirty = false;
			this.EntityId_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.EntityUseFor_IsDirty = false;
		}

		#endregion
	}
}
