/*
 * Describes a hardware-bound sync record: module key, hardware id and state, two version counters,
 * a sync state byte and two timestamps, each with a dirty flag. The constructor writes the static
 * defaults through the normal setters and then calls ResetState, so the defaults never count as
 * changes. The version counters are stored as Int32 but exposed both as uint and as raw signed
 * values over the same field.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseSync : BaseEntity, IHWBoundEntity, IModuleId
	{
		#region Default Values

		/// <summary>
		/// These defaults are public, mutable statics read by the constructor. Reassigning one
		/// changes the starting value of every instance built afterwards, but not of existing ones.
		/// </summary>
		[DataMember()]
		public static System.Guid ModuleIdDefaultValue = System.Guid.Empty;

		[DataMember()]
		public static Int32 HWIdDefaultValue = 0;

		[DataMember()]
		public static Byte HWStateDefaultValue = 1;

		[DataMember()]
		public static UInt32 LastSyncVersionDefaultValue = 0;

		[DataMember()]
		public static UInt32 CurrentVersionDefaultValue = 0;

		[DataMember()]
		public static Byte SyncStateDefaultValue = 0;

		#endregion

		#region Public Properties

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
		/// <summary>
		/// Stored as signed. The uint setter reinterprets the bits with unchecked casts, so
		/// 4294967295 is stored as -1 and 2147483648 as int.MinValue, and the getter returns the
		/// original uint.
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
		/// <summary>
		/// A raw view over the same field and dirty flag as LastSyncVersion, so writing -1 here is
		/// the same change as writing 4294967295 there. It has no DataMember attribute, so only the
		/// uint form is serialized.
		/// </summary>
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
		/// Uses the same signed storage and dual uint/signed access as LastSyncVersion, with its
		/// own field and flag.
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
		private System.DateTime m_UTCTimeStamp;
		[DataMember()]
		public virtual System.DateTime UTCTimeStamp
		{
			get { return m_UTCTimeStamp; }
			set
			{
				if (m_UTCTimeStamp != value)
				{
					m_UTCTimeStamp = value;
					UTCTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool UTCTimeStamp_IsDirty
		{
			get;
			private set;
		}
		private System.DateTime m_LocalTimeStamp;
		[DataMember()]
		public virtual System.DateTime LocalTimeStamp
		{
			get { return m_LocalTimeStamp; }
			set
			{
				if (m_LocalTimeStamp != value)
				{
					m_LocalTimeStamp = value;
					LocalTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool LocalTimeStamp_IsDirty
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
					ModuleId_IsDirty ||
					HWId_IsDirty ||
					HWState_IsDirty ||
					LastSyncVersion_IsDirty ||
					CurrentVersion_IsDirty ||
					SyncState_IsDirty ||
					UTCTimeStamp_IsDirty ||
					LocalTimeStamp_IsDirty;
			}
		}

		/// <summary>
		/// HWState's default of 1 differs from the field's initial 0, so its setter raises
		/// HWState_IsDirty here, while defaults equal to zero raise nothing. ResetState must run
		/// last to clear whatever the defaults set.
		/// </summary>
		public BaseSync()
			: base()
		{
			this.ModuleId = ModuleIdDefaultValue;
			this.HWId = HWIdDefaultValue;
			this.HWState = HWStateDefaultValue;
			this.LastSyncVersion = LastSyncVersionDefaultValue;
			this.CurrentVersion = CurrentVersionDefaultValue;
			this.SyncState = SyncStateDefaultValue;
			ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();

			ModuleId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
			UTCTimeStamp_IsDirty = false;
			LocalTimeStamp_IsDirty = false;
		}

		/// <summary>
		/// Returns the same fixed code for every instance, independent of any property.
		/// </summary>
		public override ushort GetHWEntityType()
		{
			return 61;
		}
		#endregion
	}
}
