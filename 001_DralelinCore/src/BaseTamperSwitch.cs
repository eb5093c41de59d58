/*
 * Represents a labelled, hardware-bound tamper switch: validity, display name and notes, hardware
 * id and state, module key, an enable switch, two version counters, a flag byte, a padding byte
 * array and a sync state. Each value is paired with a dirty flag. Scalar and string setters raise
 * their flag only on a real change, while the byte array is compared element by element. The
 * constructor applies the static defaults and then ResetState, so a new instance has HasChanges
 * false.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseTamperSwitch : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Default Values

		/// <summary>
		/// These are public, mutable statics, so changing one alters the defaults of later
		/// instances only. There is no default for DisplayName, Notes, ModuleId or ConfigPadding,
		/// so they start as null, null, Guid.Empty and null.
		/// </summary>
		[DataMember()]
		public static System.Boolean IsValidDefaultValue = true;

		[DataMember()]
		public static Int32 HWIdDefaultValue = 0;

		[DataMember()]
		public static Byte HWStateDefaultValue = 1;

		[DataMember()]
		public static System.Boolean CompromisedEnabledDefaultValue = false;

		[DataMember()]
		public static UInt32 LastSyncVersionDefaultValue = 0;

		[DataMember()]
		public static UInt32 CurrentVersionDefaultValue = 0;

		[DataMember()]
		public static Byte UnusedEntityFlagsDefaultValue = 0;

		[DataMember()]
		public static Byte SyncStateDefaultValue = 0;

		#endregion

		#region Public Properties

		private System.Boolean m_IsValid;
		[DataMember()]
		public virtual System.Boolean IsValid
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
		[DataMember()]
		public virtual bool IsValid_IsDirty
		{
			get;
			private set;
		}
		/// <summary>
		/// String != compares contents, so assigning an equal but separate string is not a change.
		/// Going from null to an empty string is a change.
		/// </summary>
		private string m_DisplayName;
		[DataMember()]
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool DisplayName_IsDirty
		{
			get;
			private set;
		}
		private string m_Notes;
		[DataMember()]
		public virtual string Notes
		{
			get { return m_Notes; }
			set
			{
				if (m_Notes != value)
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool Notes_IsDirty
		{
			get;
			private set;
		}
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
		public virtual bool HWId_IsDirty
		{
			get;
			private set;
		}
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
		public virtual bool HWState_IsDirty
		{
			get;
			private set;
		}
		private System.Guid m_ModuleId;
		[DataMember()]
		public virtual System.Guid ModuleId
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
		public virtual bool ModuleId_IsDirty
		{
			get;
			private set;
		}
		private System.Boolean m_CompromisedEnabled;
		[DataMember()]
		public virtual System.Boolean CompromisedEnabled
		{
			get { return m_CompromisedEnabled; }
			set
			{
				if (m_CompromisedEnabled != value)
				{
					m_CompromisedEnabled = value;
					CompromisedEnabled_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool CompromisedEnabled_IsDirty
		{
			get;
			private set;
		}
		/// <summary>
		/// Keeps an unsigned value in a signed field through unchecked casts. For example, uint
		/// 4294967295 reads back as -1 through LastSyncVersionAsSigned, which shares this field and
		/// flag.
		/// </summary>
		private Int32 m_LastSyncVersion;
		[DataMember()]
		public virtual uint LastSyncVersion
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
		public virtual Int32 LastSyncVersionAsSigned
		{
			get { return this.m_LastSyncVersion; }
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
		public virtual bool LastSyncVersion_IsDirty
		{
			get;
			private set;
		}
		/// <summary>
		/// Uses the same storage scheme as LastSyncVersion, over its own field and flag.
		/// </summary>
		private Int32 m_CurrentVersion;
		[DataMember()]
		public virtual uint CurrentVersion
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
		public virtual Int32 CurrentVersionAsSigned
		{
			get { return this.m_CurrentVersion; }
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
		public virtual bool CurrentVersion_IsDirty
		{
			get;
			private set;
		}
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
		public virtual bool UnusedEntityFlags_IsDirty
		{
			get;
			private set;
		}
		/// <summary>
		/// No default is applied, so this starts as null, and the first assignment of any value,
		/// even null, marks it dirty.
		/// </summary>
		private System.Byte[] m_ConfigPadding;
		[DataMember()]
        public virtual System.Byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// If either side is null, it counts as a change without looking at contents; this
				// includes replacing null with null.
				if ((m_ConfigPadding == null) || (value == null))
				{
					ConfigPadding_IsDirty = true;
				}
				else if (m_ConfigPadding.Length == value.Length)
				{
					for (int i = value.Length - 1; i >= 0; --i)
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
					// Different lengths always count as a change, whatever the bytes.
					ConfigPadding_IsDirty = true;
				}
				// The new array is stored even when nothing differed, and it is kept by reference.
				// Later edits to the caller's array change the stored bytes without touching the
				// flag.
				m_ConfigPadding = value;
			}
		}
		[DataMember()]
		public virtual bool ConfigPadding_IsDirty
		{
			get;
			private set;
		}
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
		public virtual bool SyncState_IsDirty
		{
			get;
			private set;
		}
		#endregion

		#region Public Methods

		public override bool HasChanges
		{
			get
			{
				return
					IsValid_IsDirty ||
					DisplayName_IsDirty ||
					Notes_IsDirty ||
					HWId_IsDirty ||
					HWState_IsDirty ||
					ModuleId_IsDirty ||
					CompromisedEnabled_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					UnusedEntityFlags_IsDirty ||
					ConfigPadding_IsDirty ||
					SyncState_IsDirty;
			}
		}

		/// <summary>
		/// IsValid (true) and HWState (1) differ from their field defaults, so their setters mark
		/// them dirty here. The ResetState call afterwards clears this, so defaults never read as
		/// edits.
		/// </summary>
		public BaseTamperSwitch()
			: base()
		{
			this.IsValid = IsValidDefaultValue;
			this.HWId = HWIdDefaultValue;
			this.HWState = HWStateDefaultValue;
			this.CompromisedEnabled = CompromisedEnabledDefaultValue;
			this.LastSyncVersion = LastSyncVersionDefaultValue;
			this.CurrentVersion = CurrentVersionDefaultValue;
			this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			this.SyncState = SyncStateDefaultValue;
			ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();

			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			CompromisedEnabled_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
		}

		/// <summary>
		/// Returns a fixed code, the same for every instance and unrelated to property values.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 45;
		}
		#endregion
	}
}
