/*
 * Holds the settings of one hardware-bound record as properties with change tracking. Scalar
 * setters store a value and raise that property's dirty flag only when it differs from the backing
 * field, while the byte-array setter always stores and flags by content; HasChanges ORs the flags
 * and ResetState clears them. Unsigned numbers sit in signed backing fields, each with a second
 * signed view sharing field and flag. The constructor loads defaults through the setters and then
 * calls ResetState, so a new instance reports no changes.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseLearningMode : BaseEntity, IHWBoundEntity, IModuleId
	{
		#region Properties
		private bool m_IsValid;
		[DataMember]
		public static bool IsValidDefaultValue = true;
		/// <summary>
		/// Assigning the value already held leaves both the field and IsValid_IsDirty untouched;
		/// the flag is only raised here and only lowered by ResetState.
		/// </summary>
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }
		
		private int m_HWId;
		[DataMember]
		public static int HWIdDefaultValue = 0;
		[DataMember]
		public virtual int HWId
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
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }
		
		private byte m_HWState;
		[DataMember]
		public static byte HWStateDefaultValue = 1;
		[DataMember]
		public virtual byte HWState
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
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }
		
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
					ModuleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }
		
		/// <summary>
		/// Stored signed so that DetectionDelay and DetectionDelayAsSigned can share one field;
		/// null stays null through both views.
		/// </summary>
		private int? m_DetectionDelay;
		[DataMember]
		public virtual uint? DetectionDelay
		{
			get
			{
				if(m_DetectionDelay == null)
				{
					return null;
				}
				return (uint)m_DetectionDelay;
			}
			set
			{
				// The incoming uint? is converted to int? before comparing, so in an unchecked
				// context 3000000000 is compared and stored as -1294967296, and the getter casts
				// it back to 3000000000.
				if(m_DetectionDelay != (value == null ? null : (int?)value))
				{
					m_DetectionDelay = value == null ? null : (int?)value;
					DetectionDelay_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Writes the same backing field and raises the same DetectionDelay_IsDirty flag as the
		/// unsigned view; it carries no DataMember attribute, so only the unsigned form is part of
		/// the contract.
		/// </summary>
		public virtual int? DetectionDelayAsSigned
		{
			get { return m_DetectionDelay; }
			set
			{
				if(m_DetectionDelay != value)
				{
					m_DetectionDelay = value;
					DetectionDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DetectionDelay_IsDirty { get; private set; }
		
		private int? m_ReactivationDelay;
		[DataMember]
		public virtual uint? ReactivationDelay
		{
			get
			{
				if(m_ReactivationDelay == null)
				{
					return null;
				}
				return (uint)m_ReactivationDelay;
			}
			set
			{
				if(m_ReactivationDelay != (value == null ? null : (int?)value))
				{
					m_ReactivationDelay = value == null ? null : (int?)value;
					ReactivationDelay_IsDirty = true;
				}
			}
		}
		public virtual int? ReactivationDelayAsSigned
		{
			get { return m_ReactivationDelay; }
			set
			{
				if(m_ReactivationDelay != value)
				{
					m_ReactivationDelay = value;
					ReactivationDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ReactivationDelay_IsDirty { get; private set; }
		
		private Guid? m_InputId;
		[DataMember]
		public virtual Guid? InputId
		{
			get { return m_InputId; }
			set
			{
				if (m_InputId != value)
				{
					m_InputId = value;
					InputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool InputId_IsDirty { get; private set; }
		
		private int m_LastSyncVersion;
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;
		/// <summary>
		/// Same signed-storage scheme as DetectionDelay but not nullable: 4294967295 is held as -1
		/// and the getter turns it back; LastSyncVersionAsSigned edits the same field and flag.
		/// </summary>
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get { return (uint)m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		public virtual int LastSyncVersionAsSigned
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
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }
		
		private int m_CurrentVersion;
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;
		[DataMember]
		public virtual uint CurrentVersion
		{
			get { return (uint)m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		public virtual int CurrentVersionAsSigned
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
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }
		
		private byte m_UnusedEntityFlags;
		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		[DataMember]
		public virtual byte UnusedEntityFlags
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
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
		
		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			// Array changes are detected by content, not by reference: the flag is raised when
			// either array is null, when lengths differ, or when any element differs; null
			// replacing null also raises it.
			set
			{
				if (m_ConfigPadding == null || value == null)
				{
					ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length != value.Length)
				{
					ConfigPadding_IsDirty = true;
				}
				else
				{
					// Scans from the last index down and stops at the first mismatch; equal arrays
					// of the same length leave the flag as it was.
					for (int i = value.Length - 1; i >= 0; i--)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				// The reference is taken over whatever the comparison found, so later edits to the
				// caller's array show through the getter without raising the flag.
				m_ConfigPadding = value;
			}
		}
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }
		
		private byte m_SyncState;
		[DataMember]
		public static byte SyncStateDefaultValue = 0;
		[DataMember]
		public virtual byte SyncState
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
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }
		
		private Guid? m_DefaultUSBReaderFormat;
		[DataMember]
		public virtual Guid? DefaultUSBReaderFormat
		{
			get { return m_DefaultUSBReaderFormat; }
			set
			{
				// Lifted Guid? comparison: null against null counts as equal, null against a Guid
				// counts as a change.
				if (m_DefaultUSBReaderFormat != value)
				{
					m_DefaultUSBReaderFormat = value;
					DefaultUSBReaderFormat_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DefaultUSBReaderFormat_IsDirty { get; private set; }
		
		
		
		public override bool HasChanges
		{
			get
			{
				// Covers only the flags declared in this class and does not consult
				// base.HasChanges.
				return 
					IsValid_IsDirty ||
					HWId_IsDirty ||
					HWState_IsDirty ||
					ModuleId_IsDirty ||
					DetectionDelay_IsDirty ||
					ReactivationDelay_IsDirty ||
					InputId_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					UnusedEntityFlags_IsDirty ||
					ConfigPadding_IsDirty ||
					SyncState_IsDirty ||
					DefaultUSBReaderFormat_IsDirty;
			}
		}
		#endregion

		public BaseLearningMode() : base()
		{
			// Each assignment goes through its setter and may raise a flag; ModuleId keeps
			// Guid.Empty and InputId, both delays, ConfigPadding and DefaultUSBReaderFormat stay
			// null.
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			SyncState = SyncStateDefaultValue;
			// Must come after the default assignments; moving it earlier would leave an untouched
			// new instance reporting HasChanges as true.
			ResetState();
		}

		public override void ResetState()
		{
			// Clears the base class state first, then every flag listed in HasChanges; values are
			// left as they are.
			base.ResetState();
			IsValid_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			DetectionDelay_IsDirty = false;
			ReactivationDelay_IsDirty = false;
			InputId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
			DefaultUSBReaderFormat_IsDirty = false;
		}
		
		#region HW Bindings
		/// <summary>
		/// Returns a fixed type code for this entity kind; it does not depend on any property
		/// value.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 30;
		}
		#endregion
		
		#region Ancestors
		#region Ancestor: IHWBoundEntity
		#endregion

		#region Ancestor: IModuleId
		#endregion

		#endregion
	}
	
	/// <summary>
	/// Concrete, instantiable form of BaseLearningMode; its constructor only chains to the base, so
	/// defaults and clean flags come from there.
	/// </summary>
	[DataContract]
	[KnownType(typeof(LearningMode))]
	public class LearningMode : BaseLearningMode
	{
		public LearningMode() : base() { }
		
	}
}
